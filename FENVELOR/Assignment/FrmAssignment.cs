/*
 * Hosts the assignment pages in an embedded Chromium browser below a bar of skinned tab buttons.
 * It also exposes a dxweb script object through which those pages read tokens, teacher and
 * textbook data, and ask the form to open dialogs, switch modes, or upload and delete study files.
 * Tab clicks and script requests both end in LoadUrl, which creates the browser once and
 * afterwards only navigates it, while ChangeMenuBar records the highlighted tab in
 * _selectedButton. InitBtnState sets one of two modes: mode 1 shows the publishing, correction,
 * history, study-material and live tabs over the store page, and mode 2 shows only the generation
 * tab, whose page is picked by a type number. Study-file uploads share sSelectFile and
 * resourcesList: the picker stores a path, the upload queues the stored object, and the delete and
 * clear methods remove queued entries and report back by running a named script callback.
 */
using BRIRAZO.Utility;
using CCWin.SkinClass;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVELOR.Entity;
using FENVELOR.Resources;
using FENVELOR.Utility;

namespace FENVELOR.Assignment
{
    /// <summary>
    /// 作业生成--生成方式
    /// </summary>
    public class FrmAssignment : Form
    {
        #region 参数
        /// <summary>
        /// Tab currently shown as selected; null until the first ChangeMenuBar. Click handlers
        /// compare against it to skip reloading a page that is already showing, and btnMouseLeave
        /// uses it to keep that tab's pressed image.
        /// </summary>
        CCWin.SkinControl.SkinButton _selectedButton;
        /// <summary>
        /// Created by the first LoadUrl call, which the constructor makes through InitBtnState(1),
        /// and reused for every later page; the methods that run scripts, reload or resize rely on
        /// it already existing.
        /// </summary>
        private ChromiumWebBrowser web;
        /// <summary>
        /// Registered on the browser as dxweb in the same step that creates the browser, and bound
        /// back to this form there.
        /// </summary>
        public JSInteractionObj mInteraction;
        /// <summary>
        /// 作业生成传入值
        /// </summary>
        public string jsonContent;
        /// <summary>
        /// 作业网页
        /// </summary>
        private static string Url_Store = SchemeHandler.SchemeUrl.Url_assignmentStore_list;
        /// <summary>
        /// 批改网页
        /// </summary>
        private static string Url_Correct = SchemeHandler.SchemeUrl.Url_assignmentCorrect_list;
        /// <summary>
        /// 历史网页
        /// </summary>
        private static string Url_History = SchemeHandler.SchemeUrl.Url_assignmentHistory_list;
        /// <summary>
        /// 云平台试卷选择
        /// </summary>
        private static string Url_CloudReference = SchemeHandler.SchemeUrl.Url_CloudReference;
        /// <summary>
        /// 答题卡
        /// </summary>
        private static string Url_Card = SchemeHandler.SchemeUrl.Url_Card;
        /// <summary>
        /// 学习资料
        /// </summary>
        private static string Url_learningMaterials = SchemeHandler.SchemeUrl.Url_learningMaterials;
        /// <summary>
        /// Page loaded for generation type 3 in btnShengcheng_Click.
        /// </summary>
        private static string Url_wrong_wrongExercise = SchemeHandler.SchemeUrl.Url_wrong_wrongExercise;
        #region JS之间相互调用方法
        /// <summary>
        /// Most methods here either return a string read from globals or helpers, or forward to a
        /// method on m_Owner that marshals itself to the UI thread; dxUpdateResourceFile and the
        /// getters run on whatever thread the script call arrives on.
        /// </summary>
        public class JSInteractionObj
        {
            /// <summary>
            /// JavascriptIgnore keeps the browser reference, and SetChromeBrowser below, out of
            /// what the page can call.
            /// </summary>
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            /// <summary>
            /// Must be set through SetOwner before any forwarding method is called, or those calls
            /// fail with a null reference; LoadUrl sets it before registering the object.
            /// </summary>
            public FrmAssignment m_Owner { get; set; }

            public void SetOwner(FrmAssignment f)
            {
                m_Owner = f;
            }

            [JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                m_chromeBrowser = b;
            }

            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            /// <summary>
            /// Replaces the shared Global.UserToken, so every later dxGetNewToken, from any page,
            /// returns this value.
            /// </summary>
            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }

            /// <summary>
            /// The three show methods differ only in the kind passed to doShowCorrect: 1 corrects
            /// one copy, 2 an assignment, 3 a batch. Because Invoke waits, the script call does not
            /// return until the dialog closes.
            /// </summary>
            public void dxCorrectAssignment(string data, int copyCount, int queSource)
            {
                this.m_Owner.doShowCorrect(1, data, copyCount, queSource);
            }

            public void dxShowAssignment(string data, int copyCount, int queSource)
            {
                this.m_Owner.doShowCorrect(2, data, copyCount, queSource);
            }

            public void dxShowBatch(string data, int copyCount, int queSource)
            {
                this.m_Owner.doShowCorrect(3, data, copyCount, queSource);
            }

            /// <summary>
            /// Like the correction calls, this returns only after the analysis dialog opened by
            /// doShowStat is closed.
            /// </summary>
            public void dxShowAssignmentStat(string ID, string Name, string AssignmentType)
            {
                this.m_Owner.doShowStat(ID, Name, AssignmentType);
            }

            public void dxViewAssignment(string ID, string Name)
            {
                this.m_Owner.doViewAssignment(ID, Name);
            }
            /// <summary>
            /// 获取云平台Token
            /// </summary>
            /// <returns></returns>
            public string getCloudToken()
            {
                return FENVELOR.Utility.SpaceStorageHelper.Instance.getMtReferenceCloudToken();
            }
            /// <summary>
            /// 获取华为云平台token
            /// </summary>
            /// <returns></returns>
            public string getHWReferenceToken()
            {
                // Same HuaweiObs.getHWReferenceInfo() call as getHWCloudToken, so both names
                // return the same value.
                return FENVELOR.Utility.HuaweiObs.getHWReferenceInfo();
            }
            /// <summary>
            /// 返回教师信息给JS
            /// </summary>
            /// <returns></returns>
            public string dxGetMyTeacherInfo()
            {
                // AutoCopy builds a MyTeacherInfo from the current teacher entity; the school ID
                // and name come from Global.currentTeacher rather than the entity, so they are
                // filled in afterwards, before serializing to JSON.
                MyTeacherInfo teacherInfo = BRIRAZO.Utility.Common.AutoCopy<TeacherEntity, MyTeacherInfo>(Global.currentTeacher.Teacher);
                teacherInfo.SchoolID = Global.currentTeacher.SchoolID;
                teacherInfo.SchoolName = Global.currentTeacher.SchoolName;
                return JsonConvert.SerializeObject(teacherInfo);
            }
            /// <summary>
            /// 返回课本章节
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxReferenceChapterList(string data)
            {
                // Passes the page's argument straight to the helper and returns its JSON text
                // unchanged; dxGetQuestionType does the same.
                return FENVELOR.Utility.DBHelper.Instance.GetReferenceChapterList(data);
            }
            /// <summary>
            /// 题型列表
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxGetQuestionType(string data)
            {
                return FENVELOR.Utility.DBHelper.Instance.JsonQuestionType(data);
            }
            /// <summary>
            /// 当为批改状态时打开作业生成
            /// </summary>
            /// <param name="type"></param>
            public void dxShengCheng(int type)
            {
                // type picks the generation page: 1 cloud paper selection, 2 answer card, 3
                // wrong-question exercises; any other value switches mode without loading a page.
                this.m_Owner.doShengCheng(type);
            }
            /// <summary>
            /// 退出作业生成
            /// </summary>
            public void dxExitShengCheng()
            {
                // Returns to mode 1, which reloads the store page and highlights the publish tab.
                this.m_Owner.doExitShengCheng();
            }
            /// <summary>
            /// 获取窗体名称
            /// </summary>
            /// <returns></returns>
            public string dxGetFormInfo()
            {
                // Constant that identifies this form to the page.
                return "FrmAssignment";
            }
            /// <summary>
            /// 获取用户Token
            /// </summary>
            /// <returns></returns>
            public string dxGetCloudTeacherInfo()
            {
                // Serializes whatever Global.tempInfo holds at call time.
                return JsonConvert.SerializeObject(Global.tempInfo);
            }
            /// <summary>
            /// 获取学校ID
            /// </summary>
            /// <returns></returns>
            public string dxGetSchoolID()
            {
                return Global.currentTeacher.SchoolID;
            }
            /// <summary>
            /// 用于传值给网页
            /// </summary>
            /// <returns></returns>
            public string dxGetJsonContent()
            {
                // Returns the string the opening code placed in jsonContent, or null if nothing
                // was set.
                return this.m_Owner.jsonContent;
            }
            /// <summary>
            /// 清空资源文件
            /// </summary>
            /// <param name="methodName"></param>
            public void dxClearFile(string methodName)
            {
                // Deletes every queued upload from storage, empties the queue, then calls
                // methodName with the result.
                this.m_Owner.doClearFile(methodName);
            }
            /// <summary>
            /// 清空上传队列
            /// </summary>
            public void dxClearFileList()
            {
                // Empties the queue without deleting any stored object.
                this.m_Owner.doClearFileList();
            }
            /// <summary>
            /// 选择文件
            /// </summary>
            public void dxSelectFileByHuawei(string callMethodName, int type, string packageid, string documentid)
            {
                // The outcome reaches the page through callMethodName, not through a return value;
                // type 2 limits the picker to .mp4 files.
                this.m_Owner.doSelectFileByHuawei(callMethodName, type, packageid, documentid);
            }
            /// <summary>
            /// 批量录入中上传资源文件
            /// </summary>
            /// <returns></returns>
            public string dxUpdateResourceFile()
            {
                // Uploads whatever path the last file picker stored in m_Owner.sSelectFile; with
                // no earlier pick it is the empty string, which File.Exists rejects.
                if (!File.Exists(this.m_Owner.sSelectFile))
                {
                    return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "资源文件不存在" });
                }
                // Path.GetExtension keeps the leading dot, so "clip.MP4" gives ".MP4" and then
                // "MP4"; a name without an extension gives an empty string.
                string extension = Path.GetExtension(this.m_Owner.sSelectFile).Replace(".", "");
                // Storage key built from Config.Azure_Resource, with the teacher ID, a new GUID
                // string and the extension as its three arguments.
                string filepath = string.Format(Config.Azure_Resource, Global.currentTeacher.Teacher.ID, IDHelper.GetGuidString(), extension);
                bool issuccess = false;
                if (ExtentionStringHelper.GetExtensionByFileExtention(extension) != Extension.Video)
                {
                    issuccess = SpaceStorageHelper.Instance.UpLoadMyRescourceImageFileByHW(filepath, this.m_Owner.sSelectFile);
                }
                else
                {
                    issuccess = SpaceStorageHelper.Instance.UpLoadMyRescourceImageFileByHW(filepath, this.m_Owner.sSelectFile);
                }
                // Unlike the callback-based methods, this returns single-serialized JSON directly,
                // and FilePath is set even when the upload failed.
                return JsonConvert.SerializeObject(new { IsSuccess = issuccess, Message = issuccess ? "资源文件上传成功" : "资源文件上传失败", FilePath = filepath, FileSize = FileHelper.GetFileSize(this.m_Owner.sSelectFile) });
            }

            /// <summary>
            /// 删除文件
            /// </summary>
            /// <param name="methodName"></param>
            /// <param name="fileName"></param>
            public void dxDeleteFileByHuawei(string methodName, string fileName)
            {
                // Removes the first queued entry whose FileName matches and reports through
                // methodName.
                this.m_Owner.doDeleteFileByHuawei(methodName, fileName);
            }
            /// <summary>
            /// 获取课本
            /// </summary>
            /// <param name="stageSubjectID"></param>
            /// <param name="versionID"></param>
            /// <returns></returns>
            public string getTextBooks(int stageSubjectID, int versionID)
            {
                // The page supplies only subject and version; the teacher's AreaID is added from
                // globals.
                return FENVELOR.Utility.DBHelper.Instance.JsonMTBookFull(Global.currentTeacher.Teacher.AreaID, stageSubjectID, versionID);
            }
            /// <summary>
            /// 获取扫描的图片
            /// </summary>
            /// <returns></returns>
            public string dxGetImageBase64()
            {
                // Without a scan mouse, the page gets a JSON error with Type "1" instead of image
                // data; otherwise the scan helper's string is returned as is.
                if (!Global.ExistMouse)
                {
                    return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "不存在扫描鼠标，不支持扫描图片插入功能。", Type = "1" });
                }
                return ScanHelper.Instance.getScanImageBase64();
            }
            /// <summary>
            /// 获取云平台题库Token
            /// </summary>
            /// <returns></returns>
            public string getCloudQuestionToken()
            {
                return SpaceStorageHelper.Instance.getCloudQuestionToken();
            }
            /// <summary>
            /// 获取华为云平台题库token
            /// </summary>
            /// <returns></returns>
            public string getHWCloudQuestionToken()
            {
                return FENVELOR.Utility.HuaweiObs.getHWCoreInfo();
            }
            /// <summary>
            /// 获取华为云平台Token
            /// </summary>
            /// <returns></returns>
            public string getHWCloudToken()
            {
                return FENVELOR.Utility.HuaweiObs.getHWReferenceInfo();
            }
            /// <summary>
            /// 获取个人网盘token
            /// </summary>
            /// <returns></returns>
            public string getPersonToken()
            {
                return SpaceStorageHelper.Instance.getSchoolToken();
            }

            /// <summary>
            /// 获取学校网盘token
            /// </summary>
            /// <returns></returns>
            public string getHWSchoolToken()
            {
                return FENVELOR.Utility.HuaweiObs.getHWSchoolInfo();
            }
        }
        /// <summary>
        /// 回传JS消息到窗体的1个参数历程，只传函数名
        /// </summary>
        /// <param name="methodName"></param>
        delegate void JsToFormParam1CallBack(String methodName);
        /// <summary>
        /// 回传JS消息到窗体的2个参数历程
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="jsonData"></param>
        delegate void JsToFormParam2CallBack(String methodName, String jsonData);
        /// <summary>
        /// 回传JS消息到窗体的3个参数历程
        /// </summary>
        /// <param name="Kind">1批改1份，2作业，3批量</param>
        /// <param name="param">主体内容</param>
        delegate void JsToFormParam3CallBack(int kind, string data, int copyCount, int queSource);
        /// <summary>
        /// 回传JS消息到窗体的3个参数历程（作业解析）
        /// </summary>
        /// <param name="AssignmentType">2历史，3归档</param>
        delegate void JsToFormParam33CallBack(string ID, string Name, string AssignmentType);
        /// <summary>
        /// These delegates match doViewAssignment, doSelectFileByHuawei, doExitShengCheng and
        /// doClearFileList, and doShengCheng and InitBtnState respectively, so each method can pass
        /// itself to Invoke with the same arguments when called off the UI thread.
        /// </summary>
        delegate void JsToFormParam22CallBack(String ID, String Name);
        delegate void JsToFormParam4CallBack(string callMethodName, int type, string packageid, string documentid);
        delegate void JsToFormParamCallBack();
        delegate void JsToFormParamCallBack1int(int data);

        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// Order matters: InitializeComponent creates the buttons and pnlMain before InitBtnBack
        /// hooks their events and, through InitBtnState(1), creates the browser on the store page.
        /// </summary>
        public FrmAssignment()
        {
            InitializeComponent();

            InitBtnBack();
        }

        /// <summary>
        /// Each call asks for a browser one pixel shorter than it is now; web exists from
        /// construction on.
        /// </summary>
        public void ParentForm_eventMoveForm()
        {
            this.web.Size = new Size(this.web.Width, this.web.Height - 1);
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 加载网页
        /// </summary>
        /// <param name="url"></param>
        private void LoadUrl(string url)
        {
            // The browser is built only once, taking the first URL in its constructor; later calls
            // only navigate, so the dxweb binding and the handlers set here persist across pages.
            if (web == null)
            {
                //实例化浏览器控件
                web = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill,
                    BackColor = Color.White
                };
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                // Registration happens only in this creation block, so the object is registered
                // once per browser.
                web.RegisterJsObject("dxweb", mInteraction);
                // Parenting to pnlMain with DockStyle.Fill makes the browser fill the area under
                // the tab bar.
                web.Parent = this.pnlMain;
                web.MenuHandler = new MenuHandler();
                web.DownloadHandler = new DownloadHandler();
            }
            else
            {
                web.Load(url);
            }
        }
        /// <summary>
        /// 从作业属性设置返回（取消返回）
        /// </summary>
        public void doExitShengCheng()
        {
            // Page scripts call this off the UI thread, and the tabs are controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new JsToFormParamCallBack(doExitShengCheng));
                return;
            }
            // InitBtnState(1) restores the publishing tabs and loads the store page; ChangeMenuBar
            // then marks btnPublish, so clicking it again is ignored until another tab is chosen.
            InitBtnState(1);
            ChangeMenuBar(btnPublish);
        }
        /// <summary>
        /// 进入作业属性设置
        /// </summary>
        public void doShengCheng(int type)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new JsToFormParamCallBack1int(doShengCheng), type);
                return;
            }
            // Mode 2 hides the other tabs but loads nothing. btnShengcheng_Click chooses the page
            // from type.
            InitBtnState(2);
            // If the generation tab is already selected, btnShengcheng_Click returns at once, so a
            // second doShengCheng without doExitShengCheng in between loads no new page.
            btnShengcheng_Click(type);
        }
        /// <summary>
        /// 打开批改（1份或作业或批量）
        /// </summary>
        /// <param name="kind">1批改1份，2作业，3批量</param>
        /// <param name="data">主体内容</param>
        /// <param name="copyCount">生成份数</param>
        private void doShowCorrect(int kind, string data, int copyCount, int queSource)
        {
            // Invoke blocks the script thread until this method, including the modal dialog below,
            // has run on the UI thread.
            if (this.InvokeRequired)
            {
                JsToFormParam3CallBack cb = new JsToFormParam3CallBack(doShowCorrect);
                this.Invoke(cb, new object[] { kind, data, copyCount, queSource });
            }
            else
            {
                FrmAssignmentCorrect frm = new FrmAssignmentCorrect();
                frm.TeacherAssignmentID = data;
                frm.KindID = kind;
                frm.CopyCount = copyCount;
                frm.QueSource = queSource;
                // getCurrentBounds places the dialog at the monitor's top-left corner with the
                // working area's size.
                frm.DesktopBounds = this.getCurrentBounds();
                frm.ShowDialog();
                frm.Dispose();
                
                // Only kinds 1 and 3 reload the correction list; kind 2 leaves the current page,
                // and _selectedButton is not changed either way.
                if (kind == 1 || kind == 3)
                {
                    LoadUrl(Url_Correct);
                }
            }
        }
        /// <summary>
        /// 打开作业解析
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Name"></param>
        /// <param name="AssignmentType">2历史，3归档</param>
        public void doShowStat(string ID, string Name, string AssignmentType)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam33CallBack cb = new JsToFormParam33CallBack(doShowStat);
                this.Invoke(cb, new object[] { ID, Name, AssignmentType });
            }
            else
            {
                // Takes the position from the monitor bounds, then fixes the size at 790 by 500.
                Rectangle r = System.Windows.Forms.Screen.FromControl(this).Bounds;
                r.Width = 790;
                r.Height = 500;
                FrmAssignmentStat frm = new FrmAssignmentStat();
                frm.mAssignmentID = ID;
                frm.mAssignmentName = Name;
                frm.mAssignmentType = AssignmentType;
                frm.DesktopBounds = r;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                frm.Dispose();
            }
        }
        /// <summary>
        /// 预览试卷
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Name"></param>
        public void doViewAssignment(string ID, string Name)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam22CallBack cb = new JsToFormParam22CallBack(doViewAssignment);
                this.Invoke(cb, new object[] { ID, Name });
            }
            else
            {
                FrmAssignmentView frmView = new FrmAssignmentView();
                frmView.mAssignmentID = ID;
                frmView.mAssignmentName = Name;
                // Shown maximized rather than at a computed bound.
                frmView.WindowState = FormWindowState.Maximized;
                frmView.ShowDialog();
                frmView.Dispose();
            }
        }

        #endregion
        #region 按钮
        /// <summary>
        /// 作业:按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnStore_Click(object sender, EventArgs e)
        {
            // Returns when the publish tab is already selected, so its page is not reloaded.
            if (_selectedButton == btnPublish) return;
            LoadUrl(Url_Store);
            ChangeMenuBar(btnPublish);
        }
        /// <summary>
        /// 批改:按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCorrect_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnCorrect) return;
            LoadUrl(Url_Correct);
            ChangeMenuBar(btnCorrect);
        }
        /// <summary>
        /// 历史:按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnHistory_Click(object sender, EventArgs e)
        {
            // The history tab is the button named btnXueqing.
            if (_selectedButton == btnXueqing) return;
            LoadUrl(Url_History);
            ChangeMenuBar(btnXueqing);
        }
        /// <summary>
        /// 作业生成方式选择 1:云平台选卷，2:答题卡，3：错题中心
        /// </summary>
        /// <param name="type"></param>
        void btnShengcheng_Click(int type)
        {
            // When the generation tab is already selected, nothing loads, whatever type is.
            if (_selectedButton == btnShengcheng) return;
            // Example: type 2 loads Url_Card. Type 0, sent by a click on the tab itself, or any
            // other unlisted value loads nothing but still selects the tab.
            switch (type)
            {
                case 1:
                    LoadUrl(Url_CloudReference);
                    break;
                case 2:
                    LoadUrl(Url_Card);
                    break;
                case 3:
                    LoadUrl(Url_wrong_wrongExercise);
                    break;
                default:
                    break;
            }
            ChangeMenuBar(btnShengcheng);
        }
        /// <summary>
        /// 菜单选中状态切换
        /// </summary>
        /// <param name="nowSelectBtn"></param>
        private void ChangeMenuBar(CCWin.SkinControl.SkinButton nowSelectBtn)
        {
            try
            {
                // Restores the previous tab's normal image before the new one gets its pressed
                // image; a null nowSelectBtn just clears the selection.
                if (null != this._selectedButton)
                {
                    this._selectedButton.BackgroundImage = this._selectedButton.NormlBack;
                }

                if (nowSelectBtn != null)
                {
                    nowSelectBtn.BackgroundImage = nowSelectBtn.DownBack;
                }

                this._selectedButton = nowSelectBtn;
            }
            catch (System.Exception)
            {

            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 初始化按钮状态和背景事件
        /// </summary>
        private void InitBtnBack()
        {
            // InitBtnState(1) runs here, inside the constructor, and this is where the browser is
            // first created.
            InitBtnState(1);
            this.btnPublish.MouseHover += new EventHandler(btnMouseHover);
            this.btnPublish.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnCorrect.MouseHover += new EventHandler(btnMouseHover);
            this.btnCorrect.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnXueqing.MouseHover += new EventHandler(btnMouseHover);
            this.btnXueqing.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnShengcheng.MouseHover += new EventHandler(btnMouseHover);
            this.btnShengcheng.MouseLeave += new EventHandler(btnMouseLeave);
            // The designer wires no Click for btnShengcheng, so this handler passes type 0: a
            // click only selects the tab and loads nothing.
            this.btnShengcheng.Click += (object sender, EventArgs e) =>
            {
                this.btnShengcheng_Click(0);
            };

            // btnZhibo gets no hover and leave handlers, unlike the other tabs.
            this.btnStudyDoc.MouseHover += new EventHandler(btnMouseHover);
            this.btnStudyDoc.MouseLeave += new EventHandler(btnMouseLeave);
        }

        /// <summary>
        /// 初始化按钮状态和显示
        /// </summary>
        /// <param name="type">1：作业发布，2：作业生成</param>
        private void InitBtnState(int type)
        {
            // Marshals to the UI thread when called off it; doShengCheng and doExitShengCheng,
            // which page scripts call, already run there.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack1int cb = new JsToFormParamCallBack1int(InitBtnState);
                this.Invoke(cb, new object[] { type });
            }
            else
            {
                // Neither case touches _selectedButton; callers follow up with ChangeMenuBar where
                // needed.
                switch (type)
                {
                    case 1:
                        this.btnPublish.Visible = this.btnCorrect.Visible = this.btnXueqing.Visible = this.btnStudyDoc.Visible = this.btnZhibo.Visible = true;
                        this.btnShengcheng.Visible = false;
                        // Mode 1 always loads the store page, which creates the browser on the
                        // very first call.
                        LoadUrl(Url_Store);
                        break;
                    case 2:
                        this.btnPublish.Visible = this.btnCorrect.Visible = this.btnXueqing.Visible = this.btnStudyDoc.Visible = this.btnZhibo.Visible = false;
                        this.btnShengcheng.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #region 窗体和功能事件
        #region 按钮背景
        /// <summary>
        /// 鼠标移动上按钮，设置背景为MouseBack
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnMouseHover(object sender, EventArgs e)
        {
            (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).MouseBack;
        }

        /// <summary>
        /// 鼠标离开按钮，选中按钮背景设置成DownBack，未选中设置成NormalBack
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnMouseLeave(object sender, EventArgs e)
        {
            // A tab the mouse leaves goes back to its pressed image if it is the selected one, and
            // to its normal image otherwise.
            if (this._selectedButton != null && this._selectedButton == (sender as CCWin.SkinControl.SkinButton))
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).DownBack;
            else
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).NormlBack;
        }
        #endregion

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAssignment_Load(object sender, EventArgs e)
        {
            // Pins the tab bar at x = 90 at the top of pnlTop, the same location the designer
            // sets.
            pnlMenus.Top = 0;
            pnlMenus.Left = 90;
            // Raises the publish tab's click. When btnStore_Click runs, _selectedButton is still
            // null because InitBtnState(1) left it unset, so it loads the store page and marks the
            // tab.
            btnPublish.PerformClick();
        }
        /// <summary>
        /// 获取当前桌面Bound
        /// </summary>
        /// <returns></returns>
        private Rectangle getCurrentBounds()
        {
            // Example: a 1920×1080 monitor with a 40-pixel taskbar at the bottom gives (0, 0,
            // 1920, 1040), with the origin from Bounds and the size from WorkingArea.
            System.Windows.Forms.Screen currentMon = System.Windows.Forms.Screen.FromControl(this);
            Rectangle r = currentMon.Bounds;
            r.Width = currentMon.WorkingArea.Width;
            r.Height = currentMon.WorkingArea.Height;
            return r;
        }
        /// <summary>
        /// 刷新浏览器
        /// </summary>
        public void ReloadCurWeb()
        {
            // Reloads the page currently loaded; web is created in the constructor, so this can be
            // called once the form exists.
            this.web.Reload();
        }
        #endregion
        #region 文件上传和删除
        /// <summary>
        /// 选择上传文件
        /// </summary>
        public void doSelectFileByHuawei(string callMethodName, int type, string packageid, string documentid)
        {
            // Marshals first, because the file dialog and the browser callbacks below run on the
            // UI thread.
            if (this.InvokeRequired)
            {
                JsToFormParam4CallBack cb = new JsToFormParam4CallBack(doSelectFileByHuawei);
                this.Invoke(cb, new object[] { callMethodName, type, packageid, documentid });
            }
            else
            {
                AzureFileOperEntity result = new AzureFileOperEntity();
                OpenFileDialog op = new OpenFileDialog();
                op.RestoreDirectory = true;
                op.Title = "请选择要上传的资料";
                // Types 1 and 3 accept any file, and type 2 only .mp4 in either case; any other
                // type leaves the filter unset.
                switch (type)
                {
                    case 1:
                    case 3:
                        op.Filter = "资源文件|*.*";
                        break;
                    case 2:
                        op.Filter = "资源文件|*.mp4;*.MP4;";
                        break;
                    default:
                        break;
                }
                if (op.ShowDialog() == DialogResult.OK)
                {
                    // The picked path is kept on the form, where doUpdateStudyFile reads it now
                    // and dxUpdateResourceFile can read it later.
                    sSelectFile = op.FileName;
                    doUpdateStudyFile(callMethodName, packageid, documentid);
                }
                else
                {
                    result.IsSuccess = false;
                    result.Message = "出现异常，请重新选择文件";
                    // The result is serialized twice: the inner call yields the JSON text and the
                    // outer turns it into a quoted JS string literal. The script therefore runs
                    // something like cb("{\"IsSuccess\":false,...}"), and the page must parse its
                    // argument.
                    string m = string.Format("{0}({1})", callMethodName, JsonConvert.SerializeObject(JsonConvert.SerializeObject(result)));
                    this.web.ExecuteScriptAsync(m);
                }
            }
        }

        /// <summary>
        /// 上传选取的文件（sSelectFile）到学习包
        /// </summary>
        internal void doUpdateStudyFile(string callMethodName, string packageid, string documentid)
        {
            // Runs on the UI thread only because doSelectFileByHuawei calls it after its own
            // marshalling; it has no InvokeRequired check of its own.
            AzureFileOperEntity result = new AzureFileOperEntity();
            if (!File.Exists(sSelectFile))
            {
                result.IsSuccess = false;
                result.Message = "资源文件不存在";
                // On a missing file the callback gets two arguments, 'true' and the result string,
                // unlike the single argument sent on the other paths.
                string m1 = string.Format("{0}('true',{1})", callMethodName, JsonConvert.SerializeObject(JsonConvert.SerializeObject(result)));
                this.web.ExecuteScriptAsync(m1);
                return;
            }
            string extension = Path.GetExtension(sSelectFile).Replace(".", "");
            // Key: the school ID, a slash, then Config.Azure_StudyPackageResource filled with the
            // package, the document, a new GUID string and the extension.
            string filepath = Global.currentTeacher.SchoolID + "/" + string.Format(Config.Azure_StudyPackageResource, packageid, documentid, IDHelper.GetGuidString(), extension);
            bool issucess = HuaweiObs.UpdateSchoolFile(filepath, sSelectFile);
            StudyResourceEntity entity = new StudyResourceEntity()
            {
                FileExtension = "." + extension,
                FileName = FileHelper.GetFileNameBy(sSelectFile),
                FileSize = FileHelper.GetFileSize(sSelectFile),
                FileUrl = filepath
            };
            // The entry is queued whatever issucess is, so doClearFile will also try to delete its
            // key.
            this.resourcesList.Add(entity);

            result.IsSuccess = issucess;
            result.Message = issucess ? "资源文件上传成功" : "资源文件上传失败";
            result.FileExtension = entity.FileExtension;
            result.FileName = entity.FileName;
            result.FileSize = entity.FileSize;
            result.FileUrl = entity.FileUrl;
            // Same double-serialized single-argument callback as the cancel path in
            // doSelectFileByHuawei.
            string m = string.Format("{0}({1})", callMethodName, JsonConvert.SerializeObject(JsonConvert.SerializeObject(result)));
            this.web.ExecuteScriptAsync(m);
        }

        /// <summary>
        /// 清除资源文件
        /// </summary>
        /// <param name="methodName"></param>
        public void doClearFile(string methodName)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack cb = new JsToFormParam1CallBack(doClearFile);
                this.Invoke(cb, new object[] { methodName });
            }
            else
            {
                // Succeeds when every queued object was deleted.
                bool issuccess = true;

                // With an empty queue the loop is skipped and success is reported.
                if (resourcesList.Any())
                {
                    foreach (StudyResourceEntity resource in resourcesList)
                    {
                        // &= keeps deleting after a failure, so the remaining objects are still
                        // removed but the overall result turns false.
                        issuccess &= HuaweiObs.DeleteSchoolObject(resource.FileUrl);
                    }
                    // The queue is emptied even when some deletes failed.
                    resourcesList.Clear();
                }

                AzureFileOperEntity result = new AzureFileOperEntity();
                result.IsSuccess = issuccess;
                result.Message = issuccess ? "删除成功！" : "删除失败";
                string m = string.Format("{0}({1})", methodName, JsonConvert.SerializeObject(JsonConvert.SerializeObject(result)));
                this.web.ExecuteScriptAsync(m);
            }
        }

        /// <summary>
        /// 清空上传队列
        /// </summary>
        public void doClearFileList()
        {
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack cb = new JsToFormParamCallBack(doClearFileList);
                this.Invoke(cb);
            }
            else
            {
                // Clears only the local list; the stored objects remain.
                this.resourcesList.Clear();
            }
        }

        /// <summary>
        /// 删除选取的文件
        /// </summary>
        /// <param name="fileName"></param>
        public void doDeleteFileByHuawei(string methodName, string fileName)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam2CallBack cb = new JsToFormParam2CallBack(doDeleteFileByHuawei);
                this.Invoke(cb, new object[] { methodName, fileName });
            }
            else
            {
                bool issuccess = false;
                if (resourcesList.Any())
                {
                    // Matches on FileName only, so when names repeat, the first queued entry is
                    // chosen.
                    StudyResourceEntity deletedResource = resourcesList.Where(s => s.FileName == fileName).FirstOrDefault();
                    if (deletedResource != null)
                    {
                        issuccess = HuaweiObs.DeleteSchoolObject(deletedResource.FileUrl);
                        // The entry leaves the queue whether or not the storage delete succeeded;
                        // no match or an empty queue reports failure.
                        resourcesList.Remove(deletedResource);
                    }
                }

                AzureFileOperEntity result = new AzureFileOperEntity();
                result.IsSuccess = issuccess;
                result.Message = issuccess ? "删除成功！" : "删除失败";
                string m = string.Format("{0}({1})", methodName, JsonConvert.SerializeObject(JsonConvert.SerializeObject(result)));
                this.web.ExecuteScriptAsync(m);
            }
        }
        #endregion


        /// <summary>
        /// 学习资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStudyDoc_Click(object sender, EventArgs e)
        {
            // Entering study materials starts a fresh upload queue; earlier entries are dropped
            // without deleting their stored objects.
            if (_selectedButton == btnStudyDoc) return;
            LoadUrl(Url_learningMaterials);
            ChangeMenuBar(btnStudyDoc);
            this.resourcesList.Clear();
            ChangeMenuBar(btnStudyDoc);
        }

        /// <summary>
        /// 直播
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZhibo_Click(object sender, EventArgs e)
        {
            // Only shows a notice; the selected tab and the page stay unchanged.
            MessageBox.Show("直播模块正在建设中，请耐心等待！", "温馨提示");
        }

        #region 自动生成代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components; base.Dispose then disposes the child controls,
            // including the browser inside pnlMain.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAssignment));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMenus = new CCWin.SkinControl.SkinPanel();
            this.btnZhibo = new CCWin.SkinControl.SkinButton();
            this.btnStudyDoc = new CCWin.SkinControl.SkinButton();
            this.btnShengcheng = new CCWin.SkinControl.SkinButton();
            this.btnXueqing = new CCWin.SkinControl.SkinButton();
            this.btnCorrect = new CCWin.SkinControl.SkinButton();
            this.btnPublish = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.pnlMenus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTop.BackgroundImage")));
            this.pnlTop.Controls.Add(this.pnlMenus);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1532, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlMenus
            // 
            this.pnlMenus.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenus.Controls.Add(this.btnZhibo);
            this.pnlMenus.Controls.Add(this.btnStudyDoc);
            this.pnlMenus.Controls.Add(this.btnShengcheng);
            this.pnlMenus.Controls.Add(this.btnXueqing);
            this.pnlMenus.Controls.Add(this.btnCorrect);
            this.pnlMenus.Controls.Add(this.btnPublish);
            this.pnlMenus.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlMenus.DownBack = null;
            this.pnlMenus.Location = new System.Drawing.Point(90, 0);
            this.pnlMenus.MouseBack = null;
            this.pnlMenus.Name = "pnlMenus";
            this.pnlMenus.NormlBack = null;
            this.pnlMenus.Size = new System.Drawing.Size(1320, 45);
            this.pnlMenus.TabIndex = 3;
            // 
            // btnZhibo
            // 
            this.btnZhibo.BackColor = System.Drawing.Color.Transparent;
            this.btnZhibo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZhibo.BackgroundImage")));
            this.btnZhibo.BaseColor = System.Drawing.Color.Transparent;
            this.btnZhibo.BorderColor = System.Drawing.Color.Transparent;
            this.btnZhibo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnZhibo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnZhibo.DownBack = ((System.Drawing.Image)(resources.GetObject("btnZhibo.DownBack")));
            this.btnZhibo.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnZhibo.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnZhibo.IsDrawBorder = false;
            this.btnZhibo.IsDrawGlass = false;
            this.btnZhibo.Location = new System.Drawing.Point(1100, 0);
            this.btnZhibo.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnZhibo.MouseBack")));
            this.btnZhibo.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnZhibo.Name = "btnZhibo";
            this.btnZhibo.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnZhibo.NormlBack")));
            this.btnZhibo.Size = new System.Drawing.Size(220, 45);
            this.btnZhibo.TabIndex = 7;
            this.btnZhibo.UseVisualStyleBackColor = false;
            this.btnZhibo.Click += new System.EventHandler(this.btnZhibo_Click);
            // 
            // btnStudyDoc
            // 
            this.btnStudyDoc.BackColor = System.Drawing.Color.Transparent;
            this.btnStudyDoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStudyDoc.BackgroundImage")));
            this.btnStudyDoc.BaseColor = System.Drawing.Color.Transparent;
            this.btnStudyDoc.BorderColor = System.Drawing.Color.Transparent;
            this.btnStudyDoc.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStudyDoc.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStudyDoc.DownBack = ((System.Drawing.Image)(resources.GetObject("btnStudyDoc.DownBack")));
            this.btnStudyDoc.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnStudyDoc.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnStudyDoc.IsDrawBorder = false;
            this.btnStudyDoc.IsDrawGlass = false;
            this.btnStudyDoc.Location = new System.Drawing.Point(880, 0);
            this.btnStudyDoc.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnStudyDoc.MouseBack")));
            this.btnStudyDoc.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnStudyDoc.Name = "btnStudyDoc";
            this.btnStudyDoc.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnStudyDoc.NormlBack")));
            this.btnStudyDoc.Size = new System.Drawing.Size(220, 45);
            this.btnStudyDoc.TabIndex = 6;
            this.btnStudyDoc.UseVisualStyleBackColor = false;
            this.btnStudyDoc.Click += new System.EventHandler(this.btnStudyDoc_Click);
            // 
            // btnShengcheng
            // 
            this.btnShengcheng.BackColor = System.Drawing.Color.Transparent;
            this.btnShengcheng.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShengcheng.BackgroundImage")));
            this.btnShengcheng.BaseColor = System.Drawing.Color.Transparent;
            this.btnShengcheng.BorderColor = System.Drawing.Color.Transparent;
            this.btnShengcheng.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnShengcheng.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnShengcheng.DownBack = ((System.Drawing.Image)(resources.GetObject("btnShengcheng.DownBack")));
            this.btnShengcheng.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnShengcheng.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnShengcheng.IsDrawBorder = false;
            this.btnShengcheng.IsDrawGlass = false;
            this.btnShengcheng.Location = new System.Drawing.Point(660, 0);
            this.btnShengcheng.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnShengcheng.MouseBack")));
            this.btnShengcheng.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnShengcheng.Name = "btnShengcheng";
            this.btnShengcheng.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnShengcheng.NormlBack")));
            this.btnShengcheng.Size = new System.Drawing.Size(220, 45);
            this.btnShengcheng.TabIndex = 5;
            this.btnShengcheng.UseVisualStyleBackColor = false;
            this.btnShengcheng.Visible = false;
            // 
            // btnXueqing
            // 
            this.btnXueqing.BackColor = System.Drawing.Color.Transparent;
            this.btnXueqing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnXueqing.BackgroundImage")));
            this.btnXueqing.BaseColor = System.Drawing.Color.Transparent;
            this.btnXueqing.BorderColor = System.Drawing.Color.Transparent;
            this.btnXueqing.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnXueqing.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnXueqing.DownBack = ((System.Drawing.Image)(resources.GetObject("btnXueqing.DownBack")));
            this.btnXueqing.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnXueqing.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnXueqing.IsDrawBorder = false;
            this.btnXueqing.IsDrawGlass = false;
            this.btnXueqing.Location = new System.Drawing.Point(440, 0);
            this.btnXueqing.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnXueqing.MouseBack")));
            this.btnXueqing.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnXueqing.Name = "btnXueqing";
            this.btnXueqing.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnXueqing.NormlBack")));
            this.btnXueqing.Size = new System.Drawing.Size(220, 45);
            this.btnXueqing.TabIndex = 4;
            this.btnXueqing.UseVisualStyleBackColor = false;
            this.btnXueqing.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnCorrect
            // 
            this.btnCorrect.BackColor = System.Drawing.Color.Transparent;
            this.btnCorrect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCorrect.BackgroundImage")));
            this.btnCorrect.BaseColor = System.Drawing.Color.Transparent;
            this.btnCorrect.BorderColor = System.Drawing.Color.Transparent;
            this.btnCorrect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCorrect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCorrect.DownBack = ((System.Drawing.Image)(resources.GetObject("btnCorrect.DownBack")));
            this.btnCorrect.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnCorrect.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnCorrect.IsDrawBorder = false;
            this.btnCorrect.IsDrawGlass = false;
            this.btnCorrect.Location = new System.Drawing.Point(220, 0);
            this.btnCorrect.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnCorrect.MouseBack")));
            this.btnCorrect.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnCorrect.NormlBack")));
            this.btnCorrect.Size = new System.Drawing.Size(220, 45);
            this.btnCorrect.TabIndex = 2;
            this.btnCorrect.UseVisualStyleBackColor = false;
            this.btnCorrect.Click += new System.EventHandler(this.btnCorrect_Click);
            // 
            // btnPublish
            // 
            this.btnPublish.BackColor = System.Drawing.Color.Transparent;
            this.btnPublish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPublish.BackgroundImage")));
            this.btnPublish.BaseColor = System.Drawing.Color.Transparent;
            this.btnPublish.BorderColor = System.Drawing.Color.Transparent;
            this.btnPublish.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPublish.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPublish.DownBack = ((System.Drawing.Image)(resources.GetObject("btnPublish.DownBack")));
            this.btnPublish.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnPublish.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnPublish.IsDrawBorder = false;
            this.btnPublish.IsDrawGlass = false;
            this.btnPublish.Location = new System.Drawing.Point(0, 0);
            this.btnPublish.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnPublish.MouseBack")));
            this.btnPublish.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnPublish.NormlBack")));
            this.btnPublish.Size = new System.Drawing.Size(220, 45);
            this.btnPublish.TabIndex = 1;
            this.btnPublish.TabStop = false;
            this.btnPublish.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublish.UseVisualStyleBackColor = false;
            this.btnPublish.Click += new System.EventHandler(this.btnStore_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 45);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1532, 411);
            this.pnlMain.TabIndex = 2;
            // 
            // FrmAssignment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1532, 456);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAssignment";
            this.Load += new System.EventHandler(this.FrmAssignment_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlMenus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer fields: btnPublish, btnCorrect, btnXueqing, btnStudyDoc and btnZhibo are the
        /// mode-1 tabs, with btnXueqing opening the history page; btnShengcheng is the only mode-2
        /// tab, and pnlMain hosts the browser.
        /// </summary>
        private System.Windows.Forms.Panel pnlTop;
        private CCWin.SkinControl.SkinPanel pnlMenus;
        private CCWin.SkinControl.SkinButton btnShengcheng;
        private CCWin.SkinControl.SkinButton btnXueqing;
        private CCWin.SkinControl.SkinButton btnCorrect;
        private CCWin.SkinControl.SkinButton btnPublish;
        private System.Windows.Forms.Panel pnlMain;
        private CCWin.SkinControl.SkinButton btnStudyDoc;
        private CCWin.SkinControl.SkinButton btnZhibo;
        #endregion

        /// <summary>
        /// Uploads made in this session, in upload order. doUpdateStudyFile appends to it,
        /// doDeleteFileByHuawei removes one entry by file name, and doClearFile, doClearFileList
        /// and btnStudyDoc_Click empty it.
        /// </summary>
        public List<StudyResourceEntity> resourcesList = new List<StudyResourceEntity>();
        /// <summary>
        /// Last path chosen in the file picker. It is empty until then, and both upload methods
        /// report an empty path as a missing file.
        /// </summary>
        public string sSelectFile = "";
    }
}
