/*
 * A borderless window with a top strip of five skinned buttons. Each button brings one full-size
 * panel to the front and creates a CefSharp browser in it on the first visit. The Resource,
 * Reference, School and My browsers each get their own JSInteractionSpace bridge, registered as
 * "dxweb". Page scripts use the bridge to read and write the global token and the static
 * teacher-selection entities, query DBHelper, and call back into the form to preview, download,
 * upload or pick files. Refresh flags make a page reload only the next time its tab is opened. The
 * first tab opens in Shown, after the constructor's three setup calls.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using CefSharp.WinForms;
using BRIRAZO.Utility;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using FENVELOR.Entity;
using FENVELOR.Utility;
using FENVELOR.Resources;
using CefSharp;
using Newtonsoft.Json.Linq;

namespace FENVELOR.Space
{
    public class FrmSpace : Form
    {
        /// <summary>
        /// Lets the download handlers re-enter themselves through Invoke when a bridge call arrives
        /// off the UI thread.
        /// </summary>
        private delegate void JsToFormParam1CallBack(string data);
        /// <summary>
        /// Same signature as the delegate above; doShowReference uses it to marshal itself onto the
        /// UI thread.
        /// </summary>
        private delegate void JsToFormParamCallBack(string data);

        #region
        /// <summary>
        /// The button whose tab is current, or null before the first click. The click handlers
        /// compare against it to ignore repeat clicks, and btnMouseLeave uses it to keep the
        /// pressed image.
        /// </summary>
        SkinButton _selectedButton;
        /// <summary>
        /// Static, so the nested bridge class reads it without an owner, and every FrmSpace shares
        /// it. InitTempInfo replaces it in the constructor and in ReloadPage, which discards any
        /// stage, subject or book the page saved.
        /// </summary>
        private static TempEntity tempInfoResource = null;
        /// <summary>
        /// A separate copy for the My tab, so a selection saved on one tab does not change the
        /// other.
        /// </summary>
        private static TempEntity tempInfoMy = null;
        //标记是否刷新数据权限
        public bool bRefreshMy = false;
        /// <summary>
        /// Set by dxUpdateCloud or ReloadPage and cleared by LoadUrlResource when it reloads the
        /// page.
        /// </summary>
        public bool bRefreshCloud = false;
        /// <summary>
        /// Set by dxUpdateSchool or ReloadPage and cleared by LoadUrlSchool when it reloads the
        /// page.
        /// </summary>
        public bool bRefreshSchool = false;

        /// <summary>
        /// Written by doSelectFile only when the user confirms the dialog and read by
        /// dxUpdateResourceFile. While it is still empty, File.Exists is false and the upload
        /// returns a failure result.
        /// </summary>
        public string sSelectFile = "";
        //页面数据
        private static string Url_Resource = "jalrolin://cefsharp/space_resource.html";
        /// <summary>
        /// Loaded once only, because LoadUrlReference has no reload branch.
        /// </summary>
        private static string Url_Reference = "jalrolin://cefsharp/space_reference.html";
        private static string Url_School = "jalrolin://cefsharp/space_school.html";
        private static string Url_My = "jalrolin://cefsharp/space_my.html";
       
        /// <summary>
        /// Null until the Resource tab is first opened. doResourceView and doResourceDown send
        /// their results to this browser.
        /// </summary>
        public ChromiumWebBrowser webResource;
        public ChromiumWebBrowser webReference;
        public ChromiumWebBrowser webSchool;
        public ChromiumWebBrowser webMy;
        /// <summary>
        /// The video browser is the only one without a bridge, so its page has no "dxweb" object.
        /// </summary>
        public ChromiumWebBrowser webVideo;
        /// <summary>
        /// One bridge per browser. Each holds the form as owner and its own browser, so replies go
        /// back to the page that made the call.
        /// </summary>
        public JSInteractionSpace mInResource;
        public JSInteractionSpace mInReference;
        public JSInteractionSpace mInSchool;
        public JSInteractionSpace mInMy;

        private IContainer components;
        private Panel pnlTop;
        private Panel pnlMain;
        private SkinPanel pnlMenus;
        private SkinButton btnVideo;
        private SkinButton btnMy;
        private SkinButton btnSchool;
        private SkinButton btnReference;
        private SkinButton btnResource;
        private Panel pnlResource;
        private Panel pnlReference;
        private Panel pnlSchool;
        private Panel pnlMy;
        private Panel pnlVideo;
        /// <summary>
        /// 资料库JS通讯对象
        /// </summary>
        public class JSInteractionSpace
        {
            /// <summary>
            /// 资料库接受JS通信对象
            /// </summary>
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }
            /// <summary>
            /// 为资料库设置JS通信对象的方法
            /// </summary>
            /// <param name="b"></param>
            [JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                // The browser kept here is passed to doSelectFile, so the file-picker answer is
                // sent to the page that asked for it.
                m_chromeBrowser = b;
            }
            /// <summary>
            /// 资料接收FormSpace信对象
            /// </summary>
            public FrmSpace m_Owner { get; set; }
            /// <summary>
            /// 资料设置FormSpace通信对象的方法
            /// </summary>
            /// <param name="f"></param>
            public void SetOwner(FrmSpace f)
            {
                // Every dx method that forwards to the form dereferences this owner. The LoadUrl
                // methods therefore call SetOwner before the browser is parented and can load.
                m_Owner = f;
            }
            /// <summary>
            /// Returns the shared Global.UserToken, so all four bridges see the same value.
            /// </summary>
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            /// <summary>
            /// Replaces the global token for the whole program, not only for the calling page.
            /// </summary>
            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }
            public string dxCloudFullUrl(string data)
            {
                return SpaceStorageHelper.Instance.getCloudFullName(data);
            }
            /// <summary>
            /// Deserializes a question, rewrites only the fields whose picture flag is set into
            /// full cloud names, and serializes the result back. For example, if only
            /// HasPictureTopic is true, Topic becomes its full cloud name while Answer and Analysis
            /// come back unchanged.
            /// </summary>
            public string dxCloudQuestionFullUrl(string data)
            {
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
            /// <summary>
            /// Uploads the file last picked through dxSelectFile. It returns JSON carrying the
            /// success flag, a message, the remote path built here and the local file size.
            /// </summary>
            public string dxUpdateResourceFile()
            {
                if (!File.Exists(m_Owner.sSelectFile))
                {
                    return JsonConvert.SerializeObject(new MessageResult<bool, string>(false, "资源文件不存在"));
                }
                // GetExtension keeps a single leading dot, so removing dots turns "C:\a\b.docx"
                // into "docx".
                string sExt = Path.GetExtension(m_Owner.sSelectFile).Replace(".", "");
                // The remote path fills the Config.Azure_Resource pattern with the teacher ID, a
                // fresh GUID and the extension. Each upload therefore gets a new name, even when
                // the same file is sent twice.
                string sFilePath = string.Format(Config.Azure_Resource, Global.currentTeacher.Teacher.ID, IDHelper.GetGuidString(), sExt);
                bool bSuccess = false;
                Extension e = ExtentionStringHelper.GetExtensionByFileExtention(sExt);
                if (e == Extension.jpg)
                {
                    bSuccess = SpaceStorageHelper.Instance.UpLoadMyRescourceImageFileByHW(sFilePath, m_Owner.sSelectFile);
                } else
                {
                    bSuccess = SpaceStorageHelper.Instance.UpLoadMyRescourceImageFileByHW(sFilePath, m_Owner.sSelectFile);
                }
                
                return JsonConvert.SerializeObject(new UploadFileResult<bool, string, string, long>(bSuccess, bSuccess ? "资源文件上传成功" : "资源文件上传失败", sFilePath, FileHelper.GetFileSize(m_Owner.sSelectFile)));
            }
            /// <summary>
            /// Serializes the static Resource-tab entity, including the edits made through
            /// dxSaveResourceTeacherInfo.
            /// </summary>
            public string dxGetResourceTeacherInfo()
            {
                return JsonConvert.SerializeObject(tempInfoResource);
            }
            public string dxGetMyTeacherInfo()
            {
                return JsonConvert.SerializeObject(tempInfoMy);
            }
            /// <summary>
            /// Copies six fields from the page's JSON into the shared entity and keeps ID, Account,
            /// FullName, Point and Price as they are. Every key must be present, because the
            /// indexer yields null for a missing key and calling ToString on it throws.
            /// </summary>
            public void dxSaveResourceTeacherInfo(string data)
            {
                JObject j = (JObject)JsonConvert.DeserializeObject(data);
                tempInfoResource.LearningStageID = j["LearningStageID"].ToString();
                tempInfoResource.LearningStageName = j["LearningStageName"].ToString();
                tempInfoResource.SubjectID = j["SubjectID"].ToString();
                tempInfoResource.SubjectName = j["SubjectName"].ToString();
                tempInfoResource.PublisherID = j["PublisherID"].ToString();
                tempInfoResource.TextBookID = j["TextBookID"].ToString();
            }
            /// <summary>
            /// Same copy as above into the My-tab entity, which leaves the Resource-tab entity
            /// untouched.
            /// </summary>
            public void dxSaveMyTeacherInfo(string data)
            {
                JObject j = (JObject)JsonConvert.DeserializeObject(data);
                tempInfoMy.LearningStageID = j["LearningStageID"].ToString();
                tempInfoMy.LearningStageName = j["LearningStageName"].ToString();
                tempInfoMy.SubjectID = j["SubjectID"].ToString();
                tempInfoMy.SubjectName = j["SubjectName"].ToString();
                tempInfoMy.PublisherID = j["PublisherID"].ToString();
                tempInfoMy.TextBookID = j["TextBookID"].ToString();
            }

            /// <summary>
            /// Passes the page's chapter query straight to DBHelper and returns its JSON.
            /// </summary>
            public string dxChapter(string data)
            {
                return DBHelper.Instance.JsonMTChapter(data);
            }
            public string dxGetLearningStageSubject()
            {
                return DBHelper.Instance.JsonStageSubjectAll();
            }
            public string dxGetTextBook(string data)
            {
                // Expects the keys StageID, SubjectID and PublisherID, which are spelled
                // differently from the keys the save methods read.
                JObject j = (JObject)JsonConvert.DeserializeObject(data);
                string learningStageID = j["StageID"].ToString();
                string subjectID = j["SubjectID"].ToString();
                string publisherID = j["PublisherID"].ToString();
                // The textbook key joins the stage ID and subject ID as strings, so stage "2" and
                // subject "3" become "23".
                return DBHelper.Instance.JsonMTBook(learningStageID + subjectID, publisherID);
            }
            /// <summary>
            /// Unlike the dx methods, this takes typed integers and adds the current teacher's area
            /// ID.
            /// </summary>
            public string getTextBooks(int stageSubjectID, int versionID)
            {
                return DBHelper.Instance.JsonMTBookFull(Global.currentTeacher.Teacher.AreaID, stageSubjectID, versionID);
            }
            /// <summary>
            /// The argument is ignored; the resource type list comes from the database helper
            /// alone.
            /// </summary>
            public string dxGetResourceType(string data)
            {
                return DBHelper.Instance.GetResourceType();
            }
            /// <summary>
            /// The six methods below pass the raw JSON to the form handler that matches the page
            /// and action.
            /// </summary>
            public void dxResourceView(string data)
            {
                m_Owner.doResourceView(data);
            }
            public void dxResourceDown(string data)
            {
                m_Owner.doResourceDown(data);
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
            /// Only sets a flag. The My page reloads the next time its tab is entered, not now.
            /// </summary>
            public void dxAddSuccess()
            {
                m_Owner.bRefreshMy = true;
            }
            public void dxUpdateCloud()
            {
                m_Owner.bRefreshCloud = true;
            }
            public void dxUpdateSchool()
            {
                m_Owner.bRefreshSchool = true;
            }
            /// <summary>
            /// Hands over this bridge's own browser, so the result script runs in the page that
            /// asked.
            /// </summary>
            public void dxSelectFile(string data)
            {
                m_Owner.doSelectFile(data, m_chromeBrowser);
            }
            public string dxReferenceList(string data)
            {
                return DBHelper.Instance.GetReferenceList(data);
            }
            public string getCloudToken()
            {
                return FENVELOR.Utility.SpaceStorageHelper.Instance.getCloudToken();
            }
            /// <summary>
            /// Opens a modal detail dialog on the UI thread through the form.
            /// </summary>
            public void dxLookReference(string data)
            {
                m_Owner.doShowReference(data);
            }
        }
        #endregion
        public FrmSpace()
        {
            // The order matters: the buttons must exist before InitBtnBack hooks their events and
            // before InitTempInfo sets btnVideo.Visible.
            InitializeComponent();
            InitBtnBack();
            InitTempInfo();
        }
        private void InitTempInfo()
        {
            // Builds the Resource-tab selection from the logged-in teacher. The stage name comes
            // from DBHelper, while the subject name is copied directly.
            tempInfoResource = new TempEntity  {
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
            tempInfoResource.LearningStageName = DBHelper.Instance.GetLearningStageName(tempInfoResource.LearningStageID);
            tempInfoResource.SubjectName = Global.currentTeacher.Teacher.SubjectName;

            // Copied field by field into a new object, so later saves from either tab change only
            // that tab's entity.
            tempInfoMy = new TempEntity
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
      
            // Hiding the button means the video tab cannot be chosen from the menu.
            btnVideo.Visible = Global.ShowVideo;
        }
        /// <summary>
        /// 菜单按钮初始化
        /// </summary>
        private void InitBtnBack()
        {
            // All five buttons share the two handlers below. Hovering shows MouseBack, and leaving
            // shows DownBack for the selected button or NormlBack for the others.
            btnResource.MouseHover += btnMouseHover;
            btnResource.MouseLeave += btnMouseLeave;

            btnMy.MouseHover += btnMouseHover;
            btnMy.MouseLeave += btnMouseLeave;

            btnVideo.MouseHover += btnMouseHover;
            btnVideo.MouseLeave += btnMouseLeave;

            btnSchool.MouseHover += btnMouseHover;
            btnSchool.MouseLeave += btnMouseLeave;

            btnReference.MouseHover += btnMouseHover;
            btnReference.MouseLeave += btnMouseLeave;
        }
        /// <summary>
        /// MouseHover fires only after the pointer rests on the button, so the hover image appears
        /// with a short delay.
        /// </summary>
        private void btnMouseHover(object sender, EventArgs e)
        {
            (sender as SkinButton).BackgroundImage = (sender as SkinButton).MouseBack;
        }

        private void btnMouseLeave(object sender, EventArgs e)
        {
            // Without this check, moving off the current tab would reset it to the normal image
            // and hide which tab is active.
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
            // A repeat click does nothing, so a pending refresh flag for the current tab is
            // applied only after switching away and back.
            if (_selectedButton == btnResource)
            {
                return;
            }
            // The panel is raised before the browser is created, so the new browser is parented
            // into the visible panel.
            this.pnlResource.BringToFront();
            ChangeMenuBar(btnResource);
            LoadUrlResource(Url_Resource);
        }
        private void btnReference_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnReference)
            {
                return;
            }
            this.pnlReference.BringToFront();
            ChangeMenuBar(btnReference);
            // Once created, the reference browser is never reloaded from here.
            LoadUrlReference(Url_Reference);
        }

        private void btnSchool_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnSchool)
            {
                return;
            }
            this.pnlSchool.BringToFront();
            ChangeMenuBar(btnSchool);
            LoadUrlSchool(Url_School);
        }
        private void btnMy_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnMy)
            {
                return;
            }
            this.pnlMy.BringToFront();
            ChangeMenuBar(btnMy);
            LoadUrlMy(Url_My);
        }
        private void btnVideo_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnVideo)
            {
                return;
            }
            this.pnlVideo.BringToFront();
            ChangeMenuBar(btnVideo);
            // The video address comes from Global.VideoUrl, and LoadUrlVideo reloads it on each
            // entry to the tab.
            LoadUrlVideo(Global.VideoUrl);
        }

        /// <summary>
        /// Resets the previous button to its normal image, then marks the new one as pressed.
        /// Exceptions are swallowed, and if an assignment throws, _selectedButton keeps its old
        /// value.
        /// </summary>
        private void ChangeMenuBar(SkinButton nowSelectBtn)
        {
            try
            {
                if (null != _selectedButton)
                {
                    _selectedButton.BackgroundImage = _selectedButton.NormlBack;
                }
                if (null != nowSelectBtn)
                {
                    nowSelectBtn.BackgroundImage = nowSelectBtn.DownBack;
                }
                _selectedButton = nowSelectBtn;
            }
            catch (Exception)
            {
            }
        }
        #region 加载页面
        /// <summary>
        /// The first call creates the browser, the bridge and the context menu handler. The bridge
        /// is registered before the browser is parented. Later calls reload only when bRefreshCloud
        /// is set, clearing it first. For example, after dxUpdateCloud, leaving and returning to
        /// this tab reloads once, and later visits do not.
        /// </summary>
        private void LoadUrlResource(string url)
        {
            if (webResource == null)
            {
                webResource = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill
                };
                mInResource = new JSInteractionSpace();
                mInResource.SetOwner(this);
                mInResource.SetChromeBrowser(webResource);
                webResource.RegisterJsObject("dxweb", mInResource);
                webResource.Parent = pnlResource;
                webResource.MenuHandler = new MenuHandler();
            }
            else
            {
                if (bRefreshCloud)
                {
                    bRefreshCloud = false;
                    webResource.Load(url); 
                }
            }
        }
        /// <summary>
        /// Creates the reference browser once; there is no refresh flag for this tab.
        /// </summary>
        private void LoadUrlReference(string url)
        {
            if (webReference == null)
            {
                webReference = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill
                };

                mInReference = new JSInteractionSpace();
                mInReference.SetOwner(this);
                mInReference.SetChromeBrowser(webReference);
                webReference.RegisterJsObject("dxweb", mInReference);
                webReference.Parent = pnlReference;
                webReference.MenuHandler = new MenuHandler();
            }
        }
        /// <summary>
        /// Follows the same lazy-create then flagged-reload pattern as the Resource tab, using
        /// bRefreshSchool.
        /// </summary>
        private void LoadUrlSchool(string url)
        {
            if (webSchool == null)
            {
                webSchool = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill
                };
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
                    bRefreshSchool = false;
                    webSchool.Load(url);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern for the My tab. bRefreshMy is set by dxAddSuccess and
        /// ReloadPage.
        /// </summary>
        private void LoadUrlMy(string url)
        {
            //加载本地个人内容
            if (webMy == null)
            {
                webMy = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill
                };
               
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
                    bRefreshMy = false;
                    webMy.Load(url);
                }
            }
        }
        /// <summary>
        /// Without a refresh flag, every entry after the first loads the address again.
        /// </summary>
        private void LoadUrlVideo(string url)
        {
            if (webVideo == null)
            {
                webVideo = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill,
                    Parent = pnlVideo
                };
                webVideo.MenuHandler = new MenuHandler();
            }
            else
            {
                webVideo.Load(url);
            }
        }
        #endregion
        /// <summary>
        /// 做相应页面传递的反射,Refence页面传值
        /// </summary>
        /// <param name="data">词条编号</param>
        private void doShowReference(string data)
        {
            // When called from a bridge thread, Invoke runs this method again on the UI thread and
            // blocks the caller until the modal dialog closes.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack cb = new JsToFormParamCallBack(doShowReference);
                this.Invoke(cb, new object[] { data });
            }
            else
            {             
                // The dialog is disposed right after ShowDialog returns, because a form shown
                // modally is not disposed when it closes.
                FrmSpaceReference f = new FrmSpaceReference();
                f.ReferenceID = data;
                f.ShowDialog();
                f.Dispose();
                LoadUrlReference(Url_Reference);
            }
        }
       
        private void FrmSpace_Load(object sender, EventArgs e)
        {
            // Moves the menu strip to x = 50 inside the top panel, overriding the designer's x =
            // 20.
            this.pnlMenus.Top = 0;
            this.pnlMenus.Left = 50;
        }

        /// <summary>
        /// PerformClick goes through btnResource_Click while _selectedButton is still null, so the
        /// Resource tab is always loaded here.
        /// </summary>
        private void FrmSpace_Shown(object sender, EventArgs e)
        {
            //在窗体显示出来之后，然后再默认加载资源界面   
            btnResource.PerformClick();
        }
        /// <summary>
        /// Parses ID and FilePath, downloads the file into a "temp" folder under the current
        /// directory, opens it with its associated program, then logs a cloud view. Failures are
        /// reported through the page's CallBack function.
        /// </summary>
        public void doResourceView(string data)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(data);

            string sID = j["ID"].ToString();
            string sFilePath = j["FilePath"].ToString();// 资源的存储路径   

            //下载文件到指定路径
            string pathTemp = Path.Combine(Environment.CurrentDirectory, "temp");
            if (!PathOperationHelper.IsExistedBy(pathTemp))
            {
                PathOperationHelper.CreatePathWith(pathTemp);
            }
            // The local name reuses the remote file name. If a file with that name already exists,
            // a GUID name with the same extension is used instead. For example, if temp\a.pdf
            // exists, the file goes to temp\<guid>.pdf.
            string filePath = Path.Combine(pathTemp, Path.GetFileName(sFilePath));
            if (FileHelper.IsFileExistedBy(filePath))
            {
                // A new name in the same folder, with the file's extension.
                filePath = Path.Combine(pathTemp, IDHelper.GetGuidString() + Path.GetExtension(sFilePath));
            }
            bool bDownFile = false;
            // Paths whose first four characters are "http" in any case are fetched with WebClient.
            // Others go to the storage helper. FilePath must be at least four characters long, or
            // Substring throws.
            if (sFilePath.Substring(0, 4).ToLower() == "http") {
                try
                {
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.DownloadFile(sFilePath, filePath);                       
                    }
                    bDownFile = true;

                }
                catch (Exception)
                {

                    // A WebClient error is rethrown to the caller, so the page gets no CallBack
                    // for it.
                    throw;
                }
            }
            else
            {
                bDownFile = SpaceStorageHelper.Instance.DownLoadCloudResourceByMD5(sFilePath, filePath);
            }

            if (!bDownFile)
            {
                // Serializing the message turns it into a quoted, escaped JavaScript string
                // literal for the script argument.
                webResource.ExecuteScriptAsync("CallBack", JsonConvert.SerializeObject("资源文件下载失败，无法预览。"));
                return;
            }

            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.FileName = filePath;
            processInfo.Arguments = "";
            try
            {
                // With only a file name, Process.Start opens the document with its associated
                // application. A missing association raises Win32Exception, whose message goes to
                // the page.
                Process.Start(processInfo);
            }
            catch (Win32Exception e)
            {
                webResource.ExecuteScriptAsync("CallBack", JsonConvert.SerializeObject(e.Message));
                return;
            }
            // The view is logged only after the file opened. API errors are ignored, so logging
            // cannot undo or block the preview.
            ResourceUseDto useDto = new ResourceUseDto { ResoureID = sID, OperateType = "云资源查看",OperateResult = 1 };
            try
            {
                ApiDataHelper.UpdateCloudResourceUse(useDto);
            }
            catch (Exception)
            {                
            }
        }
        /// <summary>
        /// Marshals onto the UI thread, then asks where to save, using the payload's extension as
        /// the filter and its name as the default. For example, FileExt "pdf" gives the filter
        /// "*.pdf". Cancelling the dialog skips the download, the log and the reply.
        /// </summary>
        public void doResourceDown(string data)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack cb = new JsToFormParam1CallBack(doResourceDown);
                this.Invoke(cb, new object[] { data });
            }
            else
            {
                JObject j = (JObject)JsonConvert.DeserializeObject(data);

                string sID = j["ID"].ToString();
                string sFileName = j["FileName"].ToString();// 资源的文件名
                string sFilePath = j["FilePath"].ToString();// 资源的存储路径
                string sFileExt = j["FileExt"].ToString();// 文件的扩展名                
                // Unlike the view handler, the reply goes to a script function named in the
                // payload.
                string sCallBack = j["CallBack"].ToString();

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "请选择要保存的路径";
                saveFileDialog1.Filter = "资源文件|*." + sFileExt;
                saveFileDialog1.FileName = sFileName;
                //判断用户是否正确的选择了文件
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    bool bDownFile = false;
                    //更新数据库下载记录

                    if (sFilePath.Substring(0, 4).ToLower() == "http")
                    {
                        try
                        {
                            using (WebClient webClient = new WebClient())
                            {
                                webClient.DownloadFile(sFilePath, saveFileDialog1.FileName);
                            }
                            bDownFile = true;

                        }
                        catch (Exception)
                        {

                            throw;
                        }
                    }
                    else
                    {
                        bDownFile = SpaceStorageHelper.Instance.DownLoadCloudResourceByMD5(sFilePath, saveFileDialog1.FileName);
                    }
                    
                    // The download is logged even when it fails, with OperateResult 1 for success
                    // and 0 for failure.
                    ResourceUseDto useDto = new ResourceUseDto { ResoureID = sID, OperateType = "云资源下载",OperateResult = bDownFile?1:0 };
                    try
                    {
                        ApiDataHelper.UpdateCloudResourceUse(useDto);
                    }
                    catch (Exception)
                    {
                    }
                    string sMsg = bDownFile ? "资源下载成功" : "资源下载失败";
                    webResource.ExecuteScriptAsync(sCallBack, JsonConvert.SerializeObject(sMsg));
                }
            }
        }
               
        /// <summary>
        /// Works like doResourceView but always uses the storage helper without an HTTP branch. It
        /// shows errors in a message box instead of the page and logs to the school usage API.
        /// </summary>
        public void doMyResourceView(string data)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(data);

            string sID = j["ID"].ToString();
            string sFilePath = j["FilePath"].ToString();// 资源的存储路径      
            
            //下载文件到指定路径
            string pathTemp = Path.Combine(Environment.CurrentDirectory, "temp");
            if (!PathOperationHelper.IsExistedBy(pathTemp))
            {
                PathOperationHelper.CreatePathWith(pathTemp);
            }
            string filePath = Path.Combine(pathTemp, Path.GetFileName(sFilePath));
            if (FileHelper.IsFileExistedBy(filePath))
            {
                // A new name in the same folder, with the file's extension.
                filePath = Path.Combine(pathTemp, IDHelper.GetGuidString() + Path.GetExtension(sFilePath));
            }

            // An empty string marks a failed download, so the length check below decides whether
            // to continue.
            string sFileDown = SpaceStorageHelper.Instance.DownLoadMyResourceBy(sFilePath, filePath) ? filePath : "";
            if (sFileDown.Length == 0)
            {
                MessageBox.Show("资源文件下载失败，无法预览。", "提示");
                return;
            }
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.FileName = sFileDown;
            processInfo.Arguments = "";
            try
            {
                Process.Start(processInfo);
            }
            catch (Win32Exception e)
            {
                MessageBox.Show(this, e.Message);
                return;
            }

            ResourceUseDto useDto = new ResourceUseDto { ResoureID = sID , OperateType = "校内资源查看", OperateResult = 1 };
            try
            {
                ApiDataHelper.UpdateSchoolResourceUse(useDto);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Marshals onto the UI thread, saves through the storage helper to the chosen path, logs
        /// the outcome as 1 or 0, and reports it in a message box.
        /// </summary>
        public void doMyResourceDown(string data)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack cb = new JsToFormParam1CallBack(doMyResourceDown);
                this.Invoke(cb, new object[] { data });
            }
            else
            {
                JObject j = (JObject)JsonConvert.DeserializeObject(data);

                string sID = j["ID"].ToString();
                string sFileName = j["FileName"].ToString();// 资源的文件名
                string sFilePath = j["FilePath"].ToString();// 资源的存储路径
                string sFileExt = j["FileExt"].ToString();// 文件的扩展名                


                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "请选择要保存的路径";
                saveFileDialog1.Filter = "资源文件|*." + sFileExt;
                saveFileDialog1.FileName = sFileName;
                //判断用户是否正确的选择了文件
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // FileExt is used only for the filter, so the user may still type a name with
                    // another extension.
                    bool bDownFile = SpaceStorageHelper.Instance.DownLoadMyResourceBy(sFilePath, saveFileDialog1.FileName);
                    string sResult = bDownFile ? "成功" : "失败";
                    //更新数据库下载记录               
                    ResourceUseDto useDto = new ResourceUseDto { ResoureID = sID, OperateType = "校内资源下载", OperateResult = bDownFile ?1:0 };
                    try
                    {
                        ApiDataHelper.UpdateSchoolResourceUse(useDto);
                    }
                    catch (Exception )
                    {
                    } 
                    MessageBox.Show("资源下载" + sResult);
                }
            }
        }

        /// <summary>
        /// Follows the same download, open and log steps as doMyResourceView, with the same log
        /// operation type.
        /// </summary>
        public void doSchoolResourceView(string data)
        {            
            JObject j = (JObject)JsonConvert.DeserializeObject(data);

            string sID = j["ID"].ToString();
            string sFilePath = j["FilePath"].ToString();// 资源的存储路径    


            string pathTemp = Path.Combine(Environment.CurrentDirectory, "temp");
            if (!PathOperationHelper.IsExistedBy(pathTemp))
            {
                PathOperationHelper.CreatePathWith(pathTemp);
            }
            // The same collision rule as the other view handlers applies: an existing name is
            // replaced by a GUID name with the same extension.
            string filePath = Path.Combine(pathTemp, Path.GetFileName(sFilePath));
            if (FileHelper.IsFileExistedBy(filePath))
            {
                // A new name in the same folder, with the file's extension.
                filePath = Path.Combine(pathTemp, IDHelper.GetGuidString() + Path.GetExtension(sFilePath));
            }
            string sFileDown = SpaceStorageHelper.Instance.DownLoadMyResourceBy(sFilePath, filePath) ? filePath : "";
            if (sFileDown.Length == 0)
            {
                MessageBox.Show("资源文件下载失败，无法预览。", "提示");
                return;
            }
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.FileName = sFileDown;
            processInfo.Arguments = "";
            try
            {
                Process.Start(processInfo);
            }
            catch (Win32Exception e)
            {
                MessageBox.Show(this, e.Message);
                return;
            }

            ResourceUseDto useDto = new ResourceUseDto { ResoureID = sID, OperateType = "校内资源查看", OperateResult = 1 };
            try
            {
                ApiDataHelper.UpdateSchoolResourceUse(useDto);
            } catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Follows the same save-dialog flow as doMyResourceDown.
        /// </summary>
        public void doSchoolResourceDown(string data)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack cb = new JsToFormParam1CallBack(doSchoolResourceDown);
                this.Invoke(cb, new object[] { data });
            }
            else
            {
                JObject j = (JObject)JsonConvert.DeserializeObject(data);

                string sID = j["ID"].ToString();
                string sFileName = j["FileName"].ToString();// 资源的文件名
                string sFilePath = j["FilePath"].ToString();// 资源的存储路径
                string sFileExt = j["FileExt"].ToString();// 文件的扩展名                
               
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "请选择要保存的路径";
                saveFileDialog1.Filter = "资源文件|*." + sFileExt;
                saveFileDialog1.FileName = sFileName;
                //判断用户是否正确的选择了文件
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    bool bDownFile = SpaceStorageHelper.Instance.DownLoadMyResourceBy(sFilePath, saveFileDialog1.FileName);
                    string sResult = bDownFile ? "成功" : "失败";
                    //更新数据库下载记录    
                    ResourceUseDto useDto = new ResourceUseDto { ResoureID = sID, OperateType = "校内资源下载", OperateResult = bDownFile?1:0 };
                    try
                    {
                        ApiDataHelper.UpdateSchoolResourceUse(useDto);
                    }
                    catch (Exception)
                    {
                    }
                    MessageBox.Show("资源下载" + sResult);
                }
            }
        }                   
        /// <summary>
        /// 打开选择文件对话框
        /// </summary>
        /// <param name="data"></param>
        public void doSelectFile(string data, ChromiumWebBrowser web)
        {
            // Invoke takes an Action here because the method has two parameters. data is the name
            // of a page function, which is called as fn('true','name') after a pick or
            // fn('false','') after a cancel.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, ChromiumWebBrowser>(doSelectFile), data, web);
            }
            else
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Title = "请选择要上传的资料";
                openFileDialog1.Filter = "资源文件|*.*";
                string sMsg;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Updated only on OK, so cancelling keeps the previously chosen file for
                    // dxUpdateResourceFile.
                    sSelectFile = openFileDialog1.FileName;
                    // Backslashes are doubled before quotes are escaped so that the added
                    // backslashes are not doubled again. For example, O'Neil.doc becomes
                    // O\'Neil.doc inside the single-quoted argument.
                    string sShowName = FileHelper.GetFileNameBy(sSelectFile).Replace("\\", "\\\\").Replace("'", "\\'");
                    sMsg = string.Format("{0}('true','{1}')", data, sShowName); 
                    web.ExecuteScriptAsync(sMsg); 
                } else
                {
                    sMsg = string.Format("{0}('false','')", data);
                    web.ExecuteScriptAsync(sMsg);
                }
            }
        }
        /// <summary>
        /// 修改授权码，刷新数据
        /// </summary>
        public void ReloadPage()
        {            
            // Sets all three flags so each of these tabs reloads on its next visit, and rebuilds
            // both selection entities. It then reloads the current tab at once, which consumes
            // that tab's flag. The Reference and Video tabs are not reloaded here.
            bRefreshMy = true;
            bRefreshCloud = true;
            bRefreshSchool = true;

            InitTempInfo();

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
        }

        /// <summary>
        /// Base disposal also disposes child controls, which include any browsers already parented
        /// to the panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 45-pixel top strip with five 220-pixel buttons docked left, and
        /// five panels filling the main area. With Dock Left, the last control added docks first,
        /// so btnResource sits at x = 0. Because the panels overlap fully, BringToFront decides
        /// which one is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSpace));
            this.pnlTop = new Panel();
            this.pnlMenus = new SkinPanel();
            this.btnVideo = new SkinButton();
            this.btnMy = new SkinButton();
            this.btnSchool = new SkinButton();
            this.btnReference = new SkinButton();
            this.btnResource = new SkinButton();
            this.pnlMain = new Panel();
            this.pnlVideo = new Panel();
            this.pnlMy = new Panel();
            this.pnlSchool = new Panel();
            this.pnlReference = new Panel();
            this.pnlResource = new Panel();
            this.pnlTop.SuspendLayout();
            this.pnlMenus.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = (Image)resources.GetObject("pnlTop.BackgroundImage");
            this.pnlTop.Controls.Add(this.pnlMenus);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1100, 45);
            this.pnlTop.TabIndex = 1;
            // 
            // pnlMenus
            // 
            this.pnlMenus.BackColor = Color.Transparent;
            this.pnlMenus.Controls.Add(this.btnVideo);
            this.pnlMenus.Controls.Add(this.btnMy);
            this.pnlMenus.Controls.Add(this.btnSchool);
            this.pnlMenus.Controls.Add(this.btnReference);
            this.pnlMenus.Controls.Add(this.btnResource);
            this.pnlMenus.ControlState = ControlState.Normal;
            this.pnlMenus.DownBack = null;
            this.pnlMenus.Location = new Point(20, 0);
            this.pnlMenus.MouseBack = null;
            this.pnlMenus.Name = "pnlMenus";
            this.pnlMenus.NormlBack = null;
            this.pnlMenus.Size = new Size(1143, 45);
            this.pnlMenus.TabIndex = 7;
            // 
            // btnVideo
            // 
            this.btnVideo.BackColor = Color.Transparent;
            this.btnVideo.BackgroundImage = (Image)resources.GetObject("btnVideo.BackgroundImage");
            this.btnVideo.BaseColor = Color.Transparent;
            this.btnVideo.BorderColor = Color.Transparent;
            this.btnVideo.ControlState = ControlState.Normal;
            this.btnVideo.Dock = DockStyle.Left;
            this.btnVideo.DownBack = (Image)resources.GetObject("btnVideo.DownBack");
            this.btnVideo.DownBaseColor = Color.Transparent;
            this.btnVideo.InnerBorderColor = Color.Transparent;
            this.btnVideo.IsDrawBorder = false;
            this.btnVideo.IsDrawGlass = false;
            this.btnVideo.Location = new Point(880, 0);
            this.btnVideo.MouseBack = (Image)resources.GetObject("btnVideo.MouseBack");
            this.btnVideo.MouseBaseColor = Color.Transparent;
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.NormlBack = (Image)resources.GetObject("btnVideo.NormlBack");
            this.btnVideo.Size = new Size(220, 45);
            this.btnVideo.TabIndex = 3;
            this.btnVideo.UseVisualStyleBackColor = false;
            this.btnVideo.Click += new EventHandler(this.btnVideo_Click);
            // 
            // btnMy
            // 
            this.btnMy.BackColor = Color.Transparent;
            this.btnMy.BackgroundImage = (Image)resources.GetObject("btnMy.BackgroundImage");
            this.btnMy.BaseColor = Color.Transparent;
            this.btnMy.BorderColor = Color.Transparent;
            this.btnMy.ControlState = ControlState.Normal;
            this.btnMy.Dock = DockStyle.Left;
            this.btnMy.DownBack = (Image)resources.GetObject("btnMy.DownBack");
            this.btnMy.DownBaseColor = Color.Transparent;
            this.btnMy.InnerBorderColor = Color.Transparent;
            this.btnMy.IsDrawBorder = false;
            this.btnMy.IsDrawGlass = false;
            this.btnMy.Location = new Point(660, 0);
            this.btnMy.MouseBack = (Image)resources.GetObject("btnMy.MouseBack");
            this.btnMy.MouseBaseColor = Color.Transparent;
            this.btnMy.Name = "btnMy";
            this.btnMy.NormlBack = (Image)resources.GetObject("btnMy.NormlBack");
            this.btnMy.Size = new Size(220, 45);
            this.btnMy.TabIndex = 2;
            this.btnMy.UseVisualStyleBackColor = false;
            this.btnMy.Click += new EventHandler(this.btnMy_Click);
            // 
            // btnSchool
            // 
            this.btnSchool.BackColor = Color.Transparent;
            this.btnSchool.BackgroundImage = (Image)resources.GetObject("btnSchool.BackgroundImage");
            this.btnSchool.BaseColor = Color.Transparent;
            this.btnSchool.BorderColor = Color.Transparent;
            this.btnSchool.ControlState = ControlState.Normal;
            this.btnSchool.Dock = DockStyle.Left;
            this.btnSchool.DownBack = (Image)resources.GetObject("btnSchool.DownBack");
            this.btnSchool.DownBaseColor = Color.Transparent;
            this.btnSchool.InnerBorderColor = Color.Transparent;
            this.btnSchool.IsDrawBorder = false;
            this.btnSchool.IsDrawGlass = false;
            this.btnSchool.Location = new Point(440, 0);
            this.btnSchool.MouseBack = (Image)resources.GetObject("btnSchool.MouseBack");
            this.btnSchool.MouseBaseColor = Color.Transparent;
            this.btnSchool.Name = "btnSchool";
            this.btnSchool.NormlBack = (Image)resources.GetObject("btnSchool.NormlBack");
            this.btnSchool.Size = new Size(220, 45);
            this.btnSchool.TabIndex = 4;
            this.btnSchool.UseVisualStyleBackColor = false;
            this.btnSchool.Click += new EventHandler(this.btnSchool_Click);
            // 
            // btnReference
            // 
            this.btnReference.BackColor = Color.Transparent;
            this.btnReference.BackgroundImage = (Image)resources.GetObject("btnReference.BackgroundImage");
            this.btnReference.BaseColor = Color.Transparent;
            this.btnReference.BorderColor = Color.Transparent;
            this.btnReference.ControlState = ControlState.Normal;
            this.btnReference.Dock = DockStyle.Left;
            this.btnReference.DownBack = (Image)resources.GetObject("btnReference.DownBack");
            this.btnReference.DownBaseColor = Color.Transparent;
            this.btnReference.InnerBorderColor = Color.Transparent;
            this.btnReference.IsDrawBorder = false;
            this.btnReference.IsDrawGlass = false;
            this.btnReference.Location = new Point(220, 0);
            this.btnReference.MouseBack = (Image)resources.GetObject("btnReference.MouseBack");
            this.btnReference.MouseBaseColor = Color.Transparent;
            this.btnReference.Name = "btnReference";
            this.btnReference.NormlBack = (Image)resources.GetObject("btnReference.NormlBack");
            this.btnReference.Size = new Size(220, 45);
            this.btnReference.TabIndex = 5;
            this.btnReference.TabStop = false;
            this.btnReference.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnReference.UseVisualStyleBackColor = false;
            this.btnReference.Click += new EventHandler(this.btnReference_Click);
            // 
            // btnResource
            // 
            this.btnResource.BackColor = Color.Transparent;
            this.btnResource.BackgroundImage = (Image)resources.GetObject("btnResource.BackgroundImage");
            this.btnResource.BaseColor = Color.Transparent;
            this.btnResource.BorderColor = Color.Transparent;
            this.btnResource.ControlState = ControlState.Normal;
            this.btnResource.Dock = DockStyle.Left;
            this.btnResource.DownBack = (Image)resources.GetObject("btnResource.DownBack");
            this.btnResource.DownBaseColor = Color.Transparent;
            this.btnResource.InnerBorderColor = Color.Transparent;
            this.btnResource.IsDrawBorder = false;
            this.btnResource.IsDrawGlass = false;
            this.btnResource.Location = new Point(0, 0);
            this.btnResource.MouseBack = (Image)resources.GetObject("btnResource.MouseBack");
            this.btnResource.MouseBaseColor = Color.Transparent;
            this.btnResource.Name = "btnResource";
            this.btnResource.NormlBack = (Image)resources.GetObject("btnResource.NormlBack");
            this.btnResource.Size = new Size(220, 45);
            this.btnResource.TabIndex = 1;
            this.btnResource.TabStop = false;
            this.btnResource.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnResource.UseVisualStyleBackColor = false;
            this.btnResource.Click += new EventHandler(this.btnResource_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlVideo);
            this.pnlMain.Controls.Add(this.pnlMy);
            this.pnlMain.Controls.Add(this.pnlSchool);
            this.pnlMain.Controls.Add(this.pnlReference);
            this.pnlMain.Controls.Add(this.pnlResource);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.Red;
            this.pnlMain.Location = new Point(0, 45);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1100, 548);
            this.pnlMain.TabIndex = 5;
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = Color.White;
            this.pnlVideo.Dock = DockStyle.Fill;
            this.pnlVideo.Location = new Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new Size(1100, 548);
            this.pnlVideo.TabIndex = 8;
            // 
            // pnlMy
            // 
            this.pnlMy.BackColor = Color.White;
            this.pnlMy.Dock = DockStyle.Fill;
            this.pnlMy.Location = new Point(0, 0);
            this.pnlMy.Name = "pnlMy";
            this.pnlMy.Size = new Size(1100, 548);
            this.pnlMy.TabIndex = 7;
            // 
            // pnlSchool
            // 
            this.pnlSchool.BackColor = Color.White;
            this.pnlSchool.Dock = DockStyle.Fill;
            this.pnlSchool.Location = new Point(0, 0);
            this.pnlSchool.Name = "pnlSchool";
            this.pnlSchool.Size = new Size(1100, 548);
            this.pnlSchool.TabIndex = 6;
            // 
            // pnlReference
            // 
            this.pnlReference.BackColor = Color.White;
            this.pnlReference.Dock = DockStyle.Fill;
            this.pnlReference.Location = new Point(0, 0);
            this.pnlReference.Name = "pnlReference";
            this.pnlReference.Size = new Size(1100, 548);
            this.pnlReference.TabIndex = 5;
            // 
            // pnlResource
            // 
            this.pnlResource.BackColor = Color.White;
            this.pnlResource.Dock = DockStyle.Fill;
            this.pnlResource.Location = new Point(0, 0);
            this.pnlResource.Name = "pnlResource";
            this.pnlResource.Size = new Size(1100, 548);
            this.pnlResource.TabIndex = 4;
            // 
            // FrmSpace
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1100, 593);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSpace";
            this.Text = "扫描库";
            this.Load += new EventHandler(this.FrmSpace_Load);
            this.Shown += new EventHandler(this.FrmSpace_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlMenus.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
