/*
 * Hosts five menu tabs (resource library, reference, school, my resources, video). Each tab is an
 * embedded CefSharp browser in its own panel, created the first time its tab is chosen. Every page
 * except video gets its own JSInteractionSpace, registered as "dxweb". Its public methods let page
 * script read and save the teacher's stage, subject and textbook choices (held in two static
 * TempEntity objects), and pass view, download, select and upload requests to the form's do*
 * methods. Most of those methods switch to the UI thread first. They then fetch the file and
 * either open it with its associated program or save it where the user picks, and log the use
 * through ApiDataHelper. Refresh flags, set by pages or by ReloadPage, make the next visit to a
 * tab reload its page instead of keeping the old one.
 */
using BRIRAZO.Utility;
using CefSharp;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using CCWin.SkinControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OBS.Model;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using FENVELOR.Entity;
using FENVELOR.Resources;
using FENVELOR.Utility;
using FENVELOR.Space;
using FENVELOR.Video;

namespace FENVELOR.Resource
{
    public class FrmResource : Form
    {
        /// <summary>
        /// Static, so every FrmResource instance shares it. InitTempInfo replaces it, and the
        /// bridge's dxGet/dxSaveResourceTeacherInfo read and edit it field by field.
        /// </summary>
        private static TempEntity tempInfoResource = null;//资源库的临时信息
        private static TempEntity tempInfoMy = null; //我的资源的临时信息

        /// <summary>
        /// Start pages for the four bridged tabs, passed to the matching LoadUrl* method. The video
        /// tab uses Global.VideoUrl instead.
        /// </summary>
        private static string Url_Resource = "jalrolin://cefsharp/space_resource.html";
        private static string Url_Reference = "jalrolin://cefsharp/space_reference.html";
        private static string Url_School = "jalrolin://cefsharp/space_school.html";
        private static string Url_My = "jalrolin://cefsharp/space_my.html";

        /// <summary>
        /// The highlighted menu button, null until the first click. Click handlers compare against
        /// it to ignore repeat clicks, btnMouseLeave uses it to restore the pressed image, and
        /// ReloadPage uses it to pick which page to reload.
        /// </summary>
        private SkinButton _selectedButton = null;
        //网页
        public ChromiumWebBrowser webResource;
        /// <summary>
        /// Each browser stays null until its tab is first selected. The LoadUrl* methods test for
        /// null to decide between creating the browser and reloading it.
        /// </summary>
        public ChromiumWebBrowser webReference;
        public ChromiumWebBrowser webSchool;
        public ChromiumWebBrowser webMy;
        public ChromiumWebBrowser webVideo;

        //网页里调用本地方法的接口
        public JSInteractionSpace mInResource;
        /// <summary>
        /// One bridge per bridged tab, each pointing back to this form and to its own browser. The
        /// video tab has no bridge.
        /// </summary>
        public JSInteractionSpace mInReference;
        public JSInteractionSpace mInSchool;
        public JSInteractionSpace mInMy;
        /// <summary>
        /// Holds the one video window this form tracks. doOpenVideoFrm closes it before opening a
        /// new one.
        /// </summary>
        private FrmVideo videoFrm; 

        //是否需要刷新的标志
        public bool bRefreshMy = false;
        /// <summary>
        /// Set by dxAddSuccess, dxUpdateCloud, dxUpdateSchool and ReloadPage. They are cleared by
        /// LoadUrlMy, LoadUrlResource and LoadUrlSchool when those reload an existing browser. The
        /// reference tab has no flag because it reloads on every visit.
        /// </summary>
        public bool bRefreshCloud = false;
        public bool bRefreshSchool = false;

        /// <summary>
        /// Full path of the file last chosen in doSelectFile, read later by
        /// dxUpdateResourceFileByHuawei. It is empty until a file is picked and stays unchanged
        /// when the dialog is cancelled.
        /// </summary>
        public string sSelectFile = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlMain;
        private CCWin.SkinControl.SkinPanel pnlMenus;
        private CCWin.SkinControl.SkinButton btnVideo;
        private CCWin.SkinControl.SkinButton btnMy;
        private CCWin.SkinControl.SkinButton btnSchool;
        private CCWin.SkinControl.SkinButton btnReference;
        private CCWin.SkinControl.SkinButton btnResource;
        private System.Windows.Forms.Panel pnlResource;
        private System.Windows.Forms.Panel pnlReference;
        private System.Windows.Forms.Panel pnlSchool;
        private System.Windows.Forms.Panel pnlMy;
        private System.Windows.Forms.Panel pnlVideo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmResource()
        {
            // InitializeComponent must run first because InitBtnBack subscribes to the buttons it
            // creates. InitTempInfo reads Global.currentTeacher, so that must already be set when
            // the form is constructed.
            InitializeComponent();
            InitBtnBack();
            InitTempInfo();
        }

        /// <summary>
        /// 清明出之后,给temp个初始化值
        /// </summary>
        private void InitTempInfo()
        {
            // Copies the teacher's profile into fresh objects. Each call replaces both static
            // objects, so any choices a page saved earlier are discarded.
            tempInfoResource = new TempEntity()
            {
                ID = Global.currentTeacher.Teacher.ID,
                Account = Global.currentTeacher.Teacher.Account,
                FullName = Global.currentTeacher.Teacher.FullName,
                LearningStageID = Global.currentTeacher.Teacher.LearningStageID,
                SubjectID = Global.currentTeacher.Teacher.SubjectID,
                PublisherID = Global.currentTeacher.Teacher.PublisherID,
                TextBookID = Global.currentTeacher.Teacher.TextBookID,
                Point = Global.currentTeacher.Teacher.Point,
                Price = Global.currentTeacher.Teacher.Price
            };
            // The stage name is looked up from its ID through DBHelper, while the subject name is
            // copied from the teacher as is.
            tempInfoResource.LearningStageName = DBHelper.Instance.GetLearningStageName(tempInfoResource.LearningStageID);
            tempInfoResource.SubjectName = Global.currentTeacher.Teacher.SubjectName;
            // A separate object with the same values, so saving on the "my" page does not change
            // what the resource page reads, and the reverse.
            tempInfoMy = new TempEntity()
            {
                ID = tempInfoResource.ID,
                Account = tempInfoResource.Account,
                FullName = tempInfoResource.FullName,
                LearningStageID = tempInfoResource.LearningStageID,
                SubjectID = tempInfoResource.SubjectID,
                PublisherID = tempInfoResource.PublisherID,
                TextBookID = tempInfoResource.TextBookID,
                Point = tempInfoResource.Point,
                Price = tempInfoResource.Price,
                LearningStageName = tempInfoResource.LearningStageName,
                SubjectName = tempInfoResource.SubjectName
            };

        }


        /// <summary>
        /// 注册动态按钮
        /// </summary>
        private void InitBtnBack()
        {
            // Only hover and leave are wired here. Clicks are wired in InitializeComponent.
            this.btnResource.MouseHover += new System.EventHandler(this.btnMouseHover);
            this.btnResource.MouseLeave += new System.EventHandler(this.btnMouseLeave);

            this.btnMy.MouseHover += new System.EventHandler(this.btnMouseHover);
            this.btnMy.MouseLeave += new System.EventHandler(this.btnMouseLeave);

            this.btnReference.MouseHover += new System.EventHandler(this.btnMouseHover);
            this.btnReference.MouseLeave += new System.EventHandler(this.btnMouseLeave);

            this.btnSchool.MouseHover += new System.EventHandler(this.btnMouseHover);
            this.btnSchool.MouseLeave += new System.EventHandler(this.btnMouseLeave);

            this.btnVideo.MouseHover += new System.EventHandler(this.btnMouseHover);
            this.btnVideo.MouseLeave += new System.EventHandler(this.btnMouseLeave);
        }

        private void btnMouseHover(object sender, EventArgs e)
        {
            (sender as SkinButton).BackgroundImage = (sender as SkinButton).MouseBack;
        }

        private void btnMouseLeave(object sender, EventArgs e)
        {
            // The selected button keeps its pressed image (DownBack) after the pointer leaves.
            // Every other button goes back to NormlBack, so hovering never clears the selection
            // look.
            if (_selectedButton != null && _selectedButton == (sender as SkinButton))
            {
                (sender as SkinButton).BackgroundImage = (sender as SkinButton).DownBack;
            }
            else
            {
                (sender as SkinButton).BackgroundImage = (sender as SkinButton).NormlBack;
            }
        }

        private void btnResource_Click(object sender, EventArgs e)
        {
            // Clicking the tab that is already selected does nothing, so it neither reloads the
            // page nor clears a refresh flag. All five click handlers begin with this same test.
            if (_selectedButton == btnResource)
            {
                return;
            }
            // The panels are all docked to fill pnlMain, so BringToFront decides which tab is
            // visible. The button is marked before the page loads, so the highlight shows even
            // while the browser is being created.
            pnlResource.BringToFront();
            ChangeMenuBar(btnResource);
            LoadUrlResource(Url_Resource);
        }

        private void btnReference_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnReference)
            {
                return;
            }
            pnlReference.BringToFront();
            ChangeMenuBar(btnReference);
            LoadUrlReference(Url_Reference);
        }

        private void btnSchool_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnSchool)
            {
                return;
            }
            pnlSchool.BringToFront();
            ChangeMenuBar(btnSchool);
            LoadUrlSchool(Url_School);
        }

        private void btnMy_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnMy)
            {
                return;
            }
            pnlMy.BringToFront();
            ChangeMenuBar(btnMy);
            LoadUrlMy(Url_My);
        }

        private void btnVideo_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnVideo)
            {
                return;
            }
            pnlVideo.BringToFront();
            ChangeMenuBar(btnVideo);
            // btnVideo is created with Visible set to false in InitializeComponent. Unlike the
            // other tabs, its page address comes from Global.VideoUrl rather than a constant.
            LoadUrlVideo(Global.VideoUrl);
        }

        //选中时当前按钮置前
        private void ChangeMenuBar(SkinButton nowSelectBtn)
        {
            // Resets the previous button to its normal image, gives the new one its pressed image,
            // then records it. Passing null clears the selection. Any exception is swallowed,
            // which can leave _selectedButton at its old value.
            try
            {
                if (_selectedButton != null)
                {
                    _selectedButton.BackgroundImage = _selectedButton.NormlBack;
                }
                if (nowSelectBtn != null)
                {
                    nowSelectBtn.BackgroundImage = nowSelectBtn.DownBack;
                }
                _selectedButton = nowSelectBtn;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 选中资源页面时,触发该函数
        /// </summary>
        /// <param name="url"></param>
        private void LoadUrlResource(string url)
        {
            // On the first call, creates the browser at url, builds its bridge and registers it as
            // "dxweb" before setting Parent. CefSharp's legacy binding needs registration before
            // the underlying browser is created, which happens once the control is placed in the
            // form. Later calls reload only when bRefreshCloud is set.
            if (webResource == null)
            {
                webResource = new ChromiumWebBrowser(url);
                webResource.Dock = DockStyle.Fill;
                mInResource = new JSInteractionSpace();
                mInResource.SetOwner(this);
                mInResource.SetChromeBrowser(webResource);
                webResource.RegisterJsObject("dxweb", mInResource);
                webResource.Parent = pnlResource;
                webResource.MenuHandler = new MenuHandler();
            }
            else
            {
                // The flag is cleared before loading. For example, after dxUpdateCloud the next
                // visit reloads once, and visits after that just show the page already loaded.
                if (bRefreshCloud)
                {
                    bRefreshCloud = false;//优化体验,只有当有更新时才刷新
                    webResource.Load(url);
                }
            }
        }

        /// <summary>
        /// 选中资源参考页面时,触发该函数
        /// </summary>
        private void LoadUrlReference(string url)
        {
            // Same creation steps as the resource tab, but an existing browser reloads on every
            // call. This covers tab clicks, doShowReference and ReloadPage.
            if (webReference == null)
            {
                webReference = new ChromiumWebBrowser(url);
                webReference.Dock = DockStyle.Fill;
                mInReference = new JSInteractionSpace();
                mInReference.SetOwner(this);
                mInReference.SetChromeBrowser(webReference);
                webReference.RegisterJsObject("dxweb", mInReference);
                webReference.Parent = pnlReference;
                webReference.MenuHandler = new MenuHandler();
            }
            else
            {
                webReference.Load(url);
            }
        }

        /// <summary>
        /// 选中校本资源页面
        /// </summary>
        private void LoadUrlSchool(string url)
        {
            // Same pattern as LoadUrlResource, driven by bRefreshSchool.
            if (webSchool == null)
            {
                webSchool = new ChromiumWebBrowser(url);
                webSchool.Dock = DockStyle.Fill;
                mInSchool = new JSInteractionSpace();
                mInSchool.SetOwner(this);
                mInSchool.SetChromeBrowser(webSchool);
                webSchool.RegisterJsObject("dxweb", mInSchool);
                webSchool.Parent = pnlSchool;
                webSchool.MenuHandler = new MenuHandler();
            }
            else
            {
                if (bRefreshSchool)
                {
                    bRefreshSchool = false;//优化体验,只有当有更新时才刷新
                    webSchool.Load(url);
                }
            }
        }


        /// <summary>
        /// 选中我的资源页面
        /// </summary>
        private void LoadUrlMy(string url)
        {
            // Same pattern as LoadUrlResource, driven by bRefreshMy.
            if (webMy == null)
            {
                webMy = new ChromiumWebBrowser(url);
                webMy.Dock = DockStyle.Fill;
                mInMy = new JSInteractionSpace();
                mInMy.SetOwner(this);
                mInMy.SetChromeBrowser(webMy);
                webMy.RegisterJsObject("dxweb", mInMy);
                webMy.Parent = pnlMy;
                webMy.MenuHandler = new MenuHandler();
            }
            else
            {
                if (bRefreshMy)
                {
                    bRefreshMy = false;//优化体验,只有当有更新时才刷新
                    webMy.Load(url);
                }
            }
        }
        /// <summary>
        /// 加载视频介绍
        /// </summary>
        /// <param name="url"></param>
        private void LoadUrlVideo(string url)
        {
            // The video page gets no bridge, so its script cannot call into the form. An existing
            // browser reloads on every call.
            if (webVideo == null)
            {
                webVideo = new ChromiumWebBrowser(url);
                webVideo.Dock = DockStyle.Fill;
                webVideo.Parent = pnlVideo;
                webVideo.MenuHandler = new MenuHandler();
            }
            else
            {
                webVideo.Load(url);
            }
        }

        /// <summary>
        /// 资源库查看资源参考
        /// </summary>
        /// <param name="data"></param>
        private void doShowReference(string data)
        {
            // Reached from the bridge off the UI thread. Invoke reruns this method on the UI
            // thread with the same data and waits for it, so the page's call returns only after
            // the dialog closes.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack a = doShowReference;
                this.Invoke(a, new object[] { data });
                return;
            }
            // ShowDialog blocks until the reference window closes, and using disposes it right
            // after. Only then is the reference page reloaded.
            using (FrmSpaceReference fr = new FrmSpaceReference())
            {
                fr.ReferenceID = data;
                fr.ShowDialog();
            }

            // If the reference tab was never opened, this creates its browser inside pnlReference
            // without bringing that panel to the front.
            LoadUrlReference(Url_Reference);
        }


        /// <summary>
        /// 打开系统的视频对话框
        /// </summary>
        /// <param name="url"></param>
        private void doOpenVideoFrm(string url)
        {
            // Marshals to the UI thread the same way as doShowReference.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack a = doOpenVideoFrm;
                this.Invoke(a, new object[] { url });
                return;
            }
            // The earlier window is closed before a new one is made, so the form only ever tracks
            // one video window. Show is non-modal, so the page's call returns at once.
            if (videoFrm != null)
            {
                videoFrm.Close();
            }

            videoFrm = new FrmVideo();
            videoFrm.SetVideoUrl(url);
            videoFrm.Show();
        }


        private void FrmResource_Load(object sender, EventArgs e)
        {
            // Moves the menu strip from the designer's x of 20 to 50 when the form loads.
            this.pnlMenus.Top = 0;
            this.pnlMenus.Left = 50;//靠右老师发现有点丑
        }

        /// <summary>
        /// Shown fires after the form is first displayed. At that point _selectedButton is still
        /// null, so btnResource_Click passes its guard and creates the resource browser; this makes
        /// the resource tab the default.
        /// </summary>
        private void FrmResource_Shown(object sender, EventArgs e)
        {
            //默认选中资源
            this.btnResource.PerformClick();
        }

        //新资源查看
        public void doResourceViewByHuawei(string data)
        {
            // Expects JSON with ID and FilePath. A missing key makes ToString throw. Unlike the
            // other do* methods, this one does not switch threads; it runs on the caller's thread.
            JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
            string resourceID = jobject["ID"].ToString();
            string filePath = jobject["FilePath"].ToString();

            // The temp folder sits under the process's current working directory and is created on
            // first use.
            string tempFolder = Path.Combine(Environment.CurrentDirectory, "temp"); //取运行程序当前路径
            //不存在则创建
            if (!BRIRAZO.Utility.PathOperationHelper.IsExistedBy(tempFolder))
            {
                BRIRAZO.Utility.PathOperationHelper.CreatePathWith(tempFolder);
            }
            string fileName = Path.GetFileName(filePath);
            string localFilePath = Path.Combine(tempFolder, fileName);
            // The existing file is not overwritten. Keeping the extension means Process.Start
            // below still finds the right associated program. For example, temp\a.pdf already
            // existing leads to temp\<guid>.pdf.
            if (BRIRAZO.Utility.FileHelper.IsFileExistedBy(localFilePath))
            {
                // A new name in the same folder, with the file's extension.
                localFilePath = Path.Combine(tempFolder, BRIRAZO.Utility.IDHelper.GetGuidString() + Path.GetExtension(filePath));
            }
            //下载资源
            //下载完毕之后再进行打开

            bool isSuccess = false;
            if (filePath.Substring(0, 4).ToLower() == "http")
            {
                try
                {
                    //直接通过URL下载资源
                    using (WebClient client = new WebClient())
                    {
                        // DownloadFile blocks until the whole file is written. Its exceptions are
                        // rethrown, so an http failure leaves the method before the failure
                        // message below. Only the storage branch can reach that message, through a
                        // false result.
                        client.DownloadFile(filePath, localFilePath);
                    }
                    isSuccess = true;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                isSuccess = HuaweiObs.DownloadCoreObject(filePath, localFilePath);
            }
            // Calls the resource page's global CallBack function with the message. It always goes
            // to webResource, whichever page's bridge made the request.
            if (!isSuccess)
            {
                //这个是异步的方法调用
                this.webResource.ExecuteScriptAsync("CallBack", JsonConvert.SerializeObject("资源文件下载失败，无法预览。"));
                return;
            }

            //用系统默认程序打开
            ProcessStartInfo process = new ProcessStartInfo();
            process.FileName = localFilePath;
            process.Arguments = "";
            try
            {
                Process.Start(process);
            }
            catch (Win32Exception ex)
            {
                this.webResource.ExecuteScriptAsync("CallBack", JsonConvert.SerializeObject(ex.Message));
                return;
            }
            //资源及查看数据
            ResourceUseDto resouceView = new ResourceUseDto()
            {
                ResoureID = resourceID,
                OperateType = "云资源查看",
                OperateResult = 1
            };
            // Errors from logging the use are swallowed so they never reach the page.
            try
            {
                FENVELOR.Utility.ApiDataHelper.UpdateCloudResourceUse(resouceView);
            }
            catch (Exception)
            {
            }
        }

        //新资源下载大致与上面一样
        private delegate void JsToFormParam1CallBack(string data);
        /// <summary>
        /// Two delegates with the same string-to-void signature. The do* methods use them
        /// interchangeably to Invoke themselves.
        /// </summary>
        private delegate void JsToFormParamCallBack(string data);
        public void doResourceDownByHuawei(string data)
        {
            // Switches to the UI thread because it shows a save dialog. The JSON must carry ID,
            // FileName, FilePath, FileExt and CallBack, where CallBack names the page function
            // that receives the result.
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack a = doResourceDownByHuawei;
                this.Invoke(a, new object[] { data });
                return;
            }
            JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
            string resourceId = jobject["ID"].ToString();
            string fileName = jobject["FileName"].ToString();
            string filePath = jobject["FilePath"].ToString();
            string fileExt = jobject["FileExt"].ToString();
            string callback = jobject["CallBack"].ToString();
            SaveFileDialog s = new SaveFileDialog();
            s.RestoreDirectory = true;
            s.Title = "请选择要保存的路径";
            // FileExt is used without a leading dot. For example, "pdf" gives the filter
            // "资源文件|*.pdf".
            s.Filter = "资源文件|*." + fileExt;
            s.FileName = fileName;
            // If the dialog is cancelled, nothing is downloaded, logged or reported back to the
            // page.
            if (s.ShowDialog() == DialogResult.OK)
            {
                bool isSuccess = false;
                //为其、他模块的 资源 兼容 旧版本 +
                if (filePath.Substring(0, 4).ToLower() == "http")
                {
                    try
                    {
                        using (WebClient client = new WebClient())
                        {
                            client.DownloadFile(filePath, s.FileName);
                        }
                        isSuccess = true;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    isSuccess = HuaweiObs.DownloadCoreObject(filePath, s.FileName);
                }
                //资源及下载数据
                ResourceUseDto resouceView = new ResourceUseDto()
                {
                    ResoureID = resourceId,
                    OperateType = "云资源下载",
                    OperateResult = isSuccess ? 1 : 0
                };

                try
                {
                    FENVELOR.Utility.ApiDataHelper.UpdateCloudResourceUse(resouceView);
                }
                catch (Exception ex)
                {
                }
                string msg = (isSuccess == true) ? "资源下载成功" : "资源下载失败";
                // The result goes to the resource browser, calling the function the page named in
                // CallBack.
                this.webResource.ExecuteScriptAsync(callback, JsonConvert.SerializeObject(msg));
            }
        }

        /// <summary>
        /// 查看我的资源
        /// </summary>
        /// <param name="data"></param>
        public void doMyResourceView(string data)
        {
            // Page scripts call this off the UI thread, and it may show a message box.
            if (this.InvokeRequired)
            {
                this.Invoke(new JsToFormParam1CallBack(doMyResourceView), data);
                return;
            }
            // Same temp-download-and-open steps as doResourceViewByHuawei, but the file comes
            // through SpaceStorageHelper.DownLoadMyResourceBy for every path. Failures are shown
            // in message boxes rather than sent to the page.
            JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
            string resourceID = jobject["ID"].ToString();
            string filePath = jobject["FilePath"].ToString();

            string tempFolder = Path.Combine(Environment.CurrentDirectory, "temp"); //取运行程序当前路径
            //不存在则创建
            if (!BRIRAZO.Utility.PathOperationHelper.IsExistedBy(tempFolder))
            {
                BRIRAZO.Utility.PathOperationHelper.CreatePathWith(tempFolder);
            }
            string fileName = Path.GetFileName(filePath);
            string localFilePath = Path.Combine(tempFolder, fileName);
            if (BRIRAZO.Utility.FileHelper.IsFileExistedBy(localFilePath))
            {
                // A new name in the same folder, with the file's extension.
                localFilePath = Path.Combine(tempFolder, BRIRAZO.Utility.IDHelper.GetGuidString() + Path.GetExtension(filePath));
            }
            //下载资源
            //下载完毕之后再进行打开
            var isSuccess = SpaceStorageHelper.Instance.DownLoadMyResourceBy(filePath, localFilePath);
            var newFilePath = isSuccess ? localFilePath : "";

            //下载失败会返回空字符串
            if (newFilePath.Length == 0)
            {
                // The failure is reported in a message box. No use is recorded.
                MessageBox.Show("资源文件下载失败，无法预览。", "提示");
                return;
            }

            //用系统默认程序打开
            ProcessStartInfo process = new ProcessStartInfo();
            process.FileName = newFilePath;
            process.Arguments = "";
            try
            {
                Process.Start(process);
            }
            catch (Win32Exception ex)
            {
                // The message box is owned by this form. Nothing is recorded when the file cannot
                // be opened.
                MessageBox.Show(this, ex.Message);
                return;
            }

            //资源及查看数据
            ResourceUseDto resouceView = new ResourceUseDto()
            {
                ResoureID = resourceID,
                OperateType = "校内资源查看",
                OperateResult = 1
            };

            try
            {
                // Logged through the school-resource API with the same operation type as
                // doSchoolResourceView.
                FENVELOR.Utility.ApiDataHelper.UpdateSchoolResourceUse(resouceView);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 下载我的资源
        /// </summary>
        /// <param name="data"></param>
        public void doMyResourceDown(string data)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack a = doMyResourceDown;
                this.Invoke(a, new object[] { data });
                return;
            }
            // Unlike doResourceDownByHuawei, no CallBack key is read. The result is shown in a
            // message box instead of being sent to the page.
            JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
            string resourceId = jobject["ID"].ToString();
            string fileName = jobject["FileName"].ToString();
            string filePath = jobject["FilePath"].ToString();
            string fileExt = jobject["FileExt"].ToString();
            SaveFileDialog s = new SaveFileDialog();
            s.RestoreDirectory = true;
            s.Title = "请选择要保存的路径";
            s.Filter = "资源文件|*." + fileExt;
            s.FileName = fileName;

            if (s.ShowDialog() == DialogResult.OK)
            {
                // The download runs synchronously on the UI thread, since this method has already
                // been marshalled there. It writes straight to the path the user picked.
                var bResult = SpaceStorageHelper.Instance.DownLoadMyResourceBy(filePath, s.FileName);
                var msg = "资源下载" + (bResult ? "成功" : "失败");

                //资源及下载数据
                ResourceUseDto resouceView = new ResourceUseDto()
                {
                    ResoureID = resourceId,
                    OperateType = "校内资源下载",
                    OperateResult = bResult ? 1 : 0
                };

                // The attempt is logged whether or not it succeeded. Logging errors are swallowed
                // so the message box still appears.
                try
                {
                    FENVELOR.Utility.ApiDataHelper.UpdateSchoolResourceUse(resouceView);
                }
                catch (Exception ex)
                {
                }

                MessageBox.Show(msg);
            }
        }



        /// <summary>
        /// 校本资源查看资源
        /// </summary>
        /// <param name="data"></param>
        public void doSchoolResourceView(string data)
        {
            // Page scripts call this off the UI thread, and it may show a message box.
            if (this.InvokeRequired)
            {
                this.Invoke(new JsToFormParam1CallBack(doSchoolResourceView), data);
                return;
            }
            // Same steps as doMyResourceView, using the same download helper, messages and
            // operation type.
            JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
            string resourceID = jobject["ID"].ToString();
            string filePath = jobject["FilePath"].ToString();

            string tempFolder = Path.Combine(Environment.CurrentDirectory, "temp"); //取运行程序当前路径
            //不存在则创建
            if (!BRIRAZO.Utility.PathOperationHelper.IsExistedBy(tempFolder))
            {
                BRIRAZO.Utility.PathOperationHelper.CreatePathWith(tempFolder);
            }
            string fileName = Path.GetFileName(filePath);
            string localFilePath = Path.Combine(tempFolder, fileName);
            if (BRIRAZO.Utility.FileHelper.IsFileExistedBy(localFilePath))
            {
                // A new name in the same folder, with the file's extension.
                localFilePath = Path.Combine(tempFolder, BRIRAZO.Utility.IDHelper.GetGuidString() + Path.GetExtension(filePath));
            }
            //下载资源
            //下载完毕之后再进行打开
            var isSuccess = SpaceStorageHelper.Instance.DownLoadMyResourceBy(filePath, localFilePath);
            var newFilePath = isSuccess ? localFilePath : "";

            //下载失败会返回空字符串
            if (newFilePath.Length == 0)
            {
                MessageBox.Show("资源文件下载失败，无法预览。", "提示");
                return;
            }

            //用系统默认程序打开
            ProcessStartInfo process = new ProcessStartInfo();
            process.FileName = newFilePath;
            process.Arguments = "";
            try
            {
                Process.Start(process);
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return;
            }

            //资源及查看数据
            ResourceUseDto resouceView = new ResourceUseDto()
            {
                ResoureID = resourceID,
                OperateType = "校内资源查看",
                OperateResult = 1
            };
            try
            {
                FENVELOR.Utility.ApiDataHelper.UpdateSchoolResourceUse(resouceView);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 校本资源下载资源
        /// </summary>
        /// <param name="data"></param>
        public void doSchoolResourceDown(string data)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack a = doSchoolResourceDown;
                this.Invoke(a, new object[] { data });
                return;
            }
            // Same steps as doMyResourceDown: save dialog, download, log with result 1 or 0, then
            // a message box.
            JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
            string resourceId = jobject["ID"].ToString();
            string fileName = jobject["FileName"].ToString();
            string filePath = jobject["FilePath"].ToString();
            string fileExt = jobject["FileExt"].ToString();
            SaveFileDialog s = new SaveFileDialog();
            s.RestoreDirectory = true;
            s.Title = "请选择要保存的路径";
            s.Filter = "资源文件|*." + fileExt;
            s.FileName = fileName;

            if (s.ShowDialog() == DialogResult.OK)
            {
                var bResult = SpaceStorageHelper.Instance.DownLoadMyResourceBy(filePath, s.FileName);
                var msg = "资源下载" + (bResult ? "成功" : "失败");
                //资源及下载数据
                ResourceUseDto resouceView = new ResourceUseDto()
                {
                    ResoureID = resourceId,
                    OperateType = "校内资源下载",
                    OperateResult = bResult ? 1 : 0
                };

                try
                {
                    FENVELOR.Utility.ApiDataHelper.UpdateSchoolResourceUse(resouceView);
                }
                catch (Exception ex)
                {
                }

                MessageBox.Show(msg);
            }
        }


        //web弹出选择资源,window操作,+json回调参数,保证统一；回调发给选择文件的页面 web
        public void doSelectFile(string data, ChromiumWebBrowser web)
        {
            // data is the name of a page function. Action<string, ChromiumWebBrowser> is used
            // because the callback delegates above take only one argument.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, ChromiumWebBrowser>(doSelectFile), data, web);
                return;
            }
            OpenFileDialog s = new OpenFileDialog();
            s.RestoreDirectory = true;
            s.Title = "请选择要上传的资料";
            s.Filter = "资源文件|*.*";
            if (s.ShowDialog() == DialogResult.OK)
            {
                // Only the full path is kept here, for a later dxUpdateResourceFileByHuawei call.
                // The page receives just what FileHelper.GetFileNameBy returns, JSON-quoted so it
                // forms a valid script argument.
                this.sSelectFile = s.FileName;
                //执行回调函数
                string callback = string.Format("{0}('true',{1})", data, JsonConvert.SerializeObject(FileHelper.GetFileNameBy(sSelectFile)));
                // For data "onPicked", this runs onPicked('true',"…") in the browser that asked,
                // which is not necessarily the resource page.
                web.ExecuteScriptAsync(callback);
            }
            else
            {
                // On cancel the page gets onPicked('false',''), and sSelectFile keeps its previous
                // value.
                string callback = string.Format("{0}('false','')", data);
                web.ExecuteScriptAsync(callback);
            }
        }


        /// <summary>
        /// 重载界面
        /// </summary>
        public void ReloadPage()
        {
            // Sets all three flags before reloading, so tabs not currently shown also reload on
            // their next visit. InitTempInfo then discards stage and subject choices that pages
            // had saved.
            bRefreshMy = true;
            bRefreshCloud = true;
            bRefreshSchool = true;
            InitTempInfo();
            // Only the selected tab reloads now. With the video tab selected, no browser reloads
            // here.
            if (_selectedButton == btnResource)
            {
                LoadUrlResource(Url_Resource);
            }
            else if (_selectedButton == btnSchool)
            {
                LoadUrlSchool(Url_School);
            }
            else if (_selectedButton == btnMy)
            {
                LoadUrlMy(Url_My);
            }
            else if (_selectedButton == btnReference)
            {
                LoadUrlReference(Url_Reference);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer components. The browsers are child controls of the
            // panels, so base.Dispose disposes them along with the rest of the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five menu buttons are 220 pixels wide and docked left. Their Location values place
        /// them left to right as Resource, Reference, School, My, then Video, which starts hidden.
        /// Each button's normal, hover and pressed images come from the form's resources. pnlMain
        /// holds five panels docked to fill, so only the front one is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResource));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMenus = new CCWin.SkinControl.SkinPanel();
            this.btnVideo = new CCWin.SkinControl.SkinButton();
            this.btnMy = new CCWin.SkinControl.SkinButton();
            this.btnSchool = new CCWin.SkinControl.SkinButton();
            this.btnReference = new CCWin.SkinControl.SkinButton();
            this.btnResource = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.pnlMy = new System.Windows.Forms.Panel();
            this.pnlSchool = new System.Windows.Forms.Panel();
            this.pnlReference = new System.Windows.Forms.Panel();
            this.pnlResource = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.pnlMenus.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTop.BackgroundImage")));
            this.pnlTop.Controls.Add(this.pnlMenus);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1100, 45);
            this.pnlTop.TabIndex = 1;
            // 
            // pnlMenus
            // 
            this.pnlMenus.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenus.Controls.Add(this.btnVideo);
            this.pnlMenus.Controls.Add(this.btnMy);
            this.pnlMenus.Controls.Add(this.btnSchool);
            this.pnlMenus.Controls.Add(this.btnReference);
            this.pnlMenus.Controls.Add(this.btnResource);
            this.pnlMenus.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlMenus.DownBack = null;
            this.pnlMenus.Location = new System.Drawing.Point(20, 0);
            this.pnlMenus.MouseBack = null;
            this.pnlMenus.Name = "pnlMenus";
            this.pnlMenus.NormlBack = null;
            this.pnlMenus.Size = new System.Drawing.Size(1143, 45);
            this.pnlMenus.TabIndex = 7;
            // 
            // btnVideo
            // 
            this.btnVideo.BackColor = System.Drawing.Color.Transparent;
            this.btnVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVideo.BackgroundImage")));
            this.btnVideo.BaseColor = System.Drawing.Color.Transparent;
            this.btnVideo.BorderColor = System.Drawing.Color.Transparent;
            this.btnVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnVideo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnVideo.DownBack = ((System.Drawing.Image)(resources.GetObject("btnVideo.DownBack")));
            this.btnVideo.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnVideo.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnVideo.IsDrawBorder = false;
            this.btnVideo.IsDrawGlass = false;
            this.btnVideo.Location = new System.Drawing.Point(880, 0);
            this.btnVideo.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnVideo.MouseBack")));
            this.btnVideo.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnVideo.NormlBack")));
            this.btnVideo.Size = new System.Drawing.Size(220, 45);
            this.btnVideo.TabIndex = 3;
            this.btnVideo.UseVisualStyleBackColor = false;
            this.btnVideo.Visible = false;
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // btnMy
            // 
            this.btnMy.BackColor = System.Drawing.Color.Transparent;
            this.btnMy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMy.BackgroundImage")));
            this.btnMy.BaseColor = System.Drawing.Color.Transparent;
            this.btnMy.BorderColor = System.Drawing.Color.Transparent;
            this.btnMy.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMy.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMy.DownBack = ((System.Drawing.Image)(resources.GetObject("btnMy.DownBack")));
            this.btnMy.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnMy.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnMy.IsDrawBorder = false;
            this.btnMy.IsDrawGlass = false;
            this.btnMy.Location = new System.Drawing.Point(660, 0);
            this.btnMy.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnMy.MouseBack")));
            this.btnMy.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnMy.Name = "btnMy";
            this.btnMy.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnMy.NormlBack")));
            this.btnMy.Size = new System.Drawing.Size(220, 45);
            this.btnMy.TabIndex = 2;
            this.btnMy.UseVisualStyleBackColor = false;
            this.btnMy.Click += new System.EventHandler(this.btnMy_Click);
            // 
            // btnSchool
            // 
            this.btnSchool.BackColor = System.Drawing.Color.Transparent;
            this.btnSchool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSchool.BackgroundImage")));
            this.btnSchool.BaseColor = System.Drawing.Color.Transparent;
            this.btnSchool.BorderColor = System.Drawing.Color.Transparent;
            this.btnSchool.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSchool.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSchool.DownBack = ((System.Drawing.Image)(resources.GetObject("btnSchool.DownBack")));
            this.btnSchool.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnSchool.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnSchool.IsDrawBorder = false;
            this.btnSchool.IsDrawGlass = false;
            this.btnSchool.Location = new System.Drawing.Point(440, 0);
            this.btnSchool.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSchool.MouseBack")));
            this.btnSchool.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnSchool.Name = "btnSchool";
            this.btnSchool.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnSchool.NormlBack")));
            this.btnSchool.Size = new System.Drawing.Size(220, 45);
            this.btnSchool.TabIndex = 4;
            this.btnSchool.UseVisualStyleBackColor = false;
            this.btnSchool.Click += new System.EventHandler(this.btnSchool_Click);
            // 
            // btnReference
            // 
            this.btnReference.BackColor = System.Drawing.Color.Transparent;
            this.btnReference.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReference.BackgroundImage")));
            this.btnReference.BaseColor = System.Drawing.Color.Transparent;
            this.btnReference.BorderColor = System.Drawing.Color.Transparent;
            this.btnReference.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnReference.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReference.DownBack = ((System.Drawing.Image)(resources.GetObject("btnReference.DownBack")));
            this.btnReference.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnReference.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnReference.IsDrawBorder = false;
            this.btnReference.IsDrawGlass = false;
            this.btnReference.Location = new System.Drawing.Point(220, 0);
            this.btnReference.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnReference.MouseBack")));
            this.btnReference.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnReference.Name = "btnReference";
            this.btnReference.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnReference.NormlBack")));
            this.btnReference.Size = new System.Drawing.Size(220, 45);
            this.btnReference.TabIndex = 5;
            this.btnReference.TabStop = false;
            this.btnReference.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReference.UseVisualStyleBackColor = false;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // btnResource
            // 
            this.btnResource.BackColor = System.Drawing.Color.Transparent;
            this.btnResource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResource.BackgroundImage")));
            this.btnResource.BaseColor = System.Drawing.Color.Transparent;
            this.btnResource.BorderColor = System.Drawing.Color.Transparent;
            this.btnResource.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnResource.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnResource.DownBack = ((System.Drawing.Image)(resources.GetObject("btnResource.DownBack")));
            this.btnResource.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnResource.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnResource.IsDrawBorder = false;
            this.btnResource.IsDrawGlass = false;
            this.btnResource.Location = new System.Drawing.Point(0, 0);
            this.btnResource.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnResource.MouseBack")));
            this.btnResource.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnResource.Name = "btnResource";
            this.btnResource.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnResource.NormlBack")));
            this.btnResource.Size = new System.Drawing.Size(220, 45);
            this.btnResource.TabIndex = 1;
            this.btnResource.TabStop = false;
            this.btnResource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnResource.UseVisualStyleBackColor = false;
            this.btnResource.Click += new System.EventHandler(this.btnResource_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlVideo);
            this.pnlMain.Controls.Add(this.pnlMy);
            this.pnlMain.Controls.Add(this.pnlSchool);
            this.pnlMain.Controls.Add(this.pnlReference);
            this.pnlMain.Controls.Add(this.pnlResource);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Red;
            this.pnlMain.Location = new System.Drawing.Point(0, 45);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1100, 548);
            this.pnlMain.TabIndex = 5;
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = System.Drawing.Color.White;
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(1100, 548);
            this.pnlVideo.TabIndex = 8;
            // 
            // pnlMy
            // 
            this.pnlMy.BackColor = System.Drawing.Color.White;
            this.pnlMy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMy.Location = new System.Drawing.Point(0, 0);
            this.pnlMy.Name = "pnlMy";
            this.pnlMy.Size = new System.Drawing.Size(1100, 548);
            this.pnlMy.TabIndex = 7;
            // 
            // pnlSchool
            // 
            this.pnlSchool.BackColor = System.Drawing.Color.White;
            this.pnlSchool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSchool.Location = new System.Drawing.Point(0, 0);
            this.pnlSchool.Name = "pnlSchool";
            this.pnlSchool.Size = new System.Drawing.Size(1100, 548);
            this.pnlSchool.TabIndex = 6;
            // 
            // pnlReference
            // 
            this.pnlReference.BackColor = System.Drawing.Color.White;
            this.pnlReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReference.Location = new System.Drawing.Point(0, 0);
            this.pnlReference.Name = "pnlReference";
            this.pnlReference.Size = new System.Drawing.Size(1100, 548);
            this.pnlReference.TabIndex = 5;
            // 
            // pnlResource
            // 
            this.pnlResource.BackColor = System.Drawing.Color.White;
            this.pnlResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResource.Location = new System.Drawing.Point(0, 0);
            this.pnlResource.Name = "pnlResource";
            this.pnlResource.Size = new System.Drawing.Size(1100, 548);
            this.pnlResource.TabIndex = 4;
            // 
            // FrmResource
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 593);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmResource";
            this.Text = "扫描库";
            this.Load += new System.EventHandler(this.FrmResource_Load);
            this.Shown += new System.EventHandler(this.FrmResource_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlMenus.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// JS调用C# 控件类
        /// </summary>
        public class JSInteractionSpace
        {
            //内置浏览器
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            /// <summary>
            /// Hidden from page script, so a page cannot read or replace the browser its bridge
            /// calls back into.
            /// </summary>
            [JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                m_chromeBrowser = b;
            }
            //外壳框体
            public FrmResource m_Owner { get; set; }

            /// <summary>
            /// Must be called before any forwarding method runs, because each one goes through
            /// m_Owner. Every LoadUrl* method calls it before registering the bridge.
            /// </summary>
            public void SetOwner(FrmResource f)
            {
                m_Owner = f;
            }

            /// <summary>
            /// 获得本地Token
            /// </summary>
            /// <returns></returns>
            public string dxGetNewToken()
            {
                // The token lives in Global, so a token set by one page is what every other page,
                // and the rest of the program, reads.
                return Global.UserToken;
            }

            /// <summary>
            /// 设置本地Token 
            /// </summary>
            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }

            /// <summary>
            /// 新的获得完整的Url地址
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxCloudFullUrl(string data)
            {
                return SpaceStorageHelper.Instance.getCloudFullName(data);
            }

            public string dxCloudQuestionFullUrl(string data)
            {
                // Only the parts flagged as pictures are rewritten to full cloud addresses by
                // getCloudFullName. For example, with HasPictureTopic true and the other flags
                // false, only Topic changes. The question is then returned as JSON.
                BasketQuestion question = JsonConvert.DeserializeObject<BasketQuestion>(data);

                if (question.HasPictureTopic)
                {
                    question.Topic = SpaceStorageHelper.Instance.getCloudFullName(question.Topic);
                }
                if (question.HasPictureAnswer)
                {
                    question.Answer = SpaceStorageHelper.Instance.getCloudFullName(question.Answer);
                }
                if (question.HasPictureAnalysis)
                {
                    question.Analysis = SpaceStorageHelper.Instance.getCloudFullName(question.Analysis);
                }
                return JsonConvert.SerializeObject(question);
            }


            //上传新的资源文件
            public string dxUpdateResourceFileByHuawei()
            {
                // Requires doSelectFile to have chosen a file first. While sSelectFile is still
                // empty, File.Exists is false and a failure result is returned without uploading.
                if (!File.Exists(m_Owner.sSelectFile))
                {
                    return JsonConvert.SerializeObject(new MessageResult<bool, string>(false, "资源文件不存在"));
                }

                // GetExtension returns the last extension with its dot, so "C:\docs\a.pptx" gives
                // "pptx".
                var extension = Path.GetExtension(m_Owner.sSelectFile).Replace(".", "");
                // The storage key fills Config.Azure_Resource with the school and teacher IDs
                // joined by "/", a new GUID, and the extension. This gives each upload its own
                // key.
                var stoarageKey = string.Format(Config.Azure_Resource,
                    Global.currentTeacher.SchoolID + "/" + Global.currentTeacher.Teacher.ID,
                    IDHelper.GetGuidString(), extension);


                var result = HuaweiObs.UpdateSchoolFile(stoarageKey, m_Owner.sSelectFile);
                // The result carries the success flag, a message, the storage key and the file
                // size. The page can keep the key to refer to the uploaded file.
                return JsonConvert.SerializeObject(new UploadFileResult<bool, string, string, long>(
                    result,
                    result ? "资源文件上传成功" : "资源文件上传失败",
                    stoarageKey,
                    BRIRAZO.Utility.FileHelper.GetFileSize(m_Owner.sSelectFile)));
            }

            /// <summary>
            /// 资源库上传资源时,获得默认的年级科目版本信息,根据用户选择,保存为新的用户选择
            /// </summary>
            /// <returns></returns>
            public string dxGetResourceTeacherInfo()
            {
                // Returns the current static object, including any earlier
                // dxSaveResourceTeacherInfo edits. Those edits last until InitTempInfo runs again.
                return JsonConvert.SerializeObject(FrmResource.tempInfoResource);
            }

            public string dxGetMyTeacherInfo()
            {
                return JsonConvert.SerializeObject(FrmResource.tempInfoMy);
            }

            /// <summary>
            /// 保存修改了的年级科目版本信息
            /// </summary>
            /// <param name="data"></param>
            public void dxSaveResourceTeacherInfo(string data)
            {
                // Overwrites only the six stage, subject and textbook fields. ID, Account, Point
                // and Price stay as InitTempInfo set them. A missing key throws after the earlier
                // fields have already changed.
                JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
                FrmResource.tempInfoResource.LearningStageID = jobject["LearningStageID"].ToString();
                FrmResource.tempInfoResource.LearningStageName = jobject["LearningStageName"].ToString();
                FrmResource.tempInfoResource.SubjectID = jobject["SubjectID"].ToString();
                FrmResource.tempInfoResource.SubjectName = jobject["SubjectName"].ToString();
                FrmResource.tempInfoResource.PublisherID = jobject["PublisherID"].ToString();
                FrmResource.tempInfoResource.TextBookID = jobject["TextBookID"].ToString();
            }
            /// <summary>
            /// 保存修改了的年级科目版本信息
            /// </summary>
            public void dxSaveMyTeacherInfo(string data)
            {
                // Same as dxSaveResourceTeacherInfo, but edits tempInfoMy.
                JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
                FrmResource.tempInfoMy.LearningStageID = jobject["LearningStageID"].ToString();
                FrmResource.tempInfoMy.LearningStageName = jobject["LearningStageName"].ToString();
                FrmResource.tempInfoMy.SubjectID = jobject["SubjectID"].ToString();
                FrmResource.tempInfoMy.SubjectName = jobject["SubjectName"].ToString();
                FrmResource.tempInfoMy.PublisherID = jobject["PublisherID"].ToString();
                FrmResource.tempInfoMy.TextBookID = jobject["TextBookID"].ToString();
            }

            //获取教材章节信息
            public string dxChapter()
            {
                // Uses the teacher's own TextBookID, not any choice saved in the temp info.
                return DBHelper.Instance.JsonMTChapter(FENVELOR.Utility.Global.currentTeacher.Teacher.TextBookID);
            }

            //获取学段学科信息
            public string dxGetLearningStageSubject()
            {
                return FENVELOR.Utility.DBHelper.Instance.JsonStageSubjectAll();
            }

            //获取具体的教材目录树
            public string dxGetTextBook(string data)
            {
                JObject jobject = (JObject)JsonConvert.DeserializeObject(data);
                string stageID = jobject["StageID"].ToString();
                string subjectID = jobject["SubjectID"].ToString();
                string versionID = jobject["PublisherID"].ToString();
                // The two IDs are joined as strings. For example, StageID "2" and SubjectID "03"
                // pass "203".
                return DBHelper.Instance.JsonMTBook(stageID + subjectID, versionID);
            }
            /// <summary>
            /// 获取教材+目录树形显示
            /// </summary>
            /// <param name="stageSubjectID"></param>
            /// <param name="versionID"></param>
            /// <returns></returns>
            public string getTextBooks(int stageSubjectID, int versionID)
            {
                // Filters by the teacher's AreaID as well as the two numbers the page passes.
                return DBHelper.Instance.JsonMTBookFull(Global.currentTeacher.Teacher.AreaID, stageSubjectID, versionID);
            }

            public string dxGetResourceType(string data)
            {
                // The data argument is not used.
                return FENVELOR.Utility.DBHelper.Instance.GetResourceType();
            }
            //新资源查看方式
            public void dxResourceViewByHuawei(string data)
            {
                // Each bridge's forwarding methods all reach the same form through m_Owner.
                // Whichever page calls them, the form's own method decides which browser or
                // message box shows the result.
                m_Owner.doResourceViewByHuawei(data);
            }
            //新资源下载方式
            public void dxResourceDownByHuawei(string data)
            {
                m_Owner.doResourceDownByHuawei(data);
            }


            public void dxMyResourceView(string data)
            {
                m_Owner.doMyResourceView(data);
            }

            public void dxMyResourceDown(string data)
            {
                m_Owner.doMyResourceDown(data);
            }


            public void dxSchoolResourceView(string data)
            {
                m_Owner.doSchoolResourceView(data);
            }

            public void dxSchoolResourceDown(string data)
            {
                m_Owner.doSchoolResourceDown(data);
            }


            /// <summary>
            /// 上传成功之后,通知父窗口刷新我的 云端资源信息
            /// </summary>
            public void dxAddSuccess()
            {
                // Marks the "my" tab stale. Its page reloads the next time that tab is chosen
                // while not already selected.
                m_Owner.bRefreshMy = true;
            }


            public void dxUpdateCloud()
            {
                // Marks the resource tab stale in the same way.
                m_Owner.bRefreshCloud = true;
            }

            public void dxUpdateSchool()
            {
                // Marks the school tab stale in the same way.
                m_Owner.bRefreshSchool = true;
            }

            public void dxSelectFile(string data)
            {
                // Passes this bridge's own browser so the selection result goes back to the page
                // that asked.
                m_Owner.doSelectFile(data, m_chromeBrowser);
            }

            /// <summary>
            /// 显示列表
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxReferenceList(string data)
            {
                return DBHelper.Instance.GetReferenceList(data);
            }

            /// <summary>
            /// 请求参考文档的云Token
            /// </summary>
            /// <returns></returns>
            public string getCloudToken()
            {
                return SpaceStorageHelper.Instance.getMtReferenceCloudToken();
            }

            public string getHWReferenceToken()
            {
                return HuaweiObs.getHWReferenceInfo();
            }

            public void dxLookReference(string data)
            {
                // Blocks until the reference dialog closes, because doShowReference uses Invoke.
                m_Owner.doShowReference(data);
            }
            public void dxOpenVideoFrm(string url)
            {
                // Returns once the video window is shown, since that window is non-modal.
                m_Owner.doOpenVideoFrm(url);
            }
        }
    }
}
