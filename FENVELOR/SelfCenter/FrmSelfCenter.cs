/*
 * Shows a user-center area: a left menu of skin buttons switches pages inside one embedded
 * Chromium browser placed in pnlMain. The browser is created on the first LoadUrl and gets a
 * JSInteractionObj registered as "dxweb". Page script uses it to read and write shared Global
 * state (token, teacher profile, school, pass line) and to ask this form to open dialogs, import a
 * spreadsheet or start an external program. Script calls can arrive off the UI thread, so the do*
 * methods that touch controls re-enter themselves through Invoke. _selectedButton records the
 * current menu entry, and the click, hover and leave handlers swap each button's normal, down and
 * mouse images around it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.Imaging;
using Microsoft.Win32;
using CefSharp;
using CefSharp.WinForms;
using RestSharp;
using Newtonsoft.Json;
using FENVELOR.Entity;
using FENVELOR.Utility;
using FENVELOR.Resources;
using Newtonsoft.Json.Linq;

namespace FENVELOR.SelfCenter
{
    public partial class FrmSelfCenter : Form
    {
        /// <summary>
        /// Win32 message id that SendMessage uses in doOpenSbkb to hand the info string to a window
        /// that is already running.
        /// </summary>
        const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// Null until the first LoadUrl call; after that the same browser serves every page.
        /// </summary>
        private ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;
        /// <summary>
        /// The menu button whose page is showing; null until the first click, which happens from
        /// the Load handler.
        /// </summary>
        private CCWin.SkinControl.SkinButton _selectedButton;

        /// <summary>
        /// Each address is loaded by its matching menu click handler; Url_Myclass is also reloaded
        /// after the create-class and join-class dialogs close.
        /// </summary>
        private static string Url_Info = "jalrolin://cefsharp/usercenter_info.html";
        private static string Url_Pass = "jalrolin://cefsharp/usercenter_pass.html";
        private static string Url_Myclass = "jalrolin://cefsharp/usercenter_myclass.html";
        private static string Url_Mystudent = "jalrolin://cefsharp/usercenter_mystudent.html";
        private static string Url_Myteacher = "jalrolin://cefsharp/usercenter_myteacher.html";
        private static string Url_scoreset = "jalrolin://cefsharp/usercenter_scoreset.html";
        private static string Url_ChangeSchool = "jalrolin://cefsharp/usercenter_changeschool.html";

        /// <summary>
        /// InitBtnBack must follow InitializeComponent, because it attaches handlers to buttons
        /// that InitializeComponent creates.
        /// </summary>
        public FrmSelfCenter()
        {
            InitializeComponent();

            InitBtnBack();
        }

        /// <summary>
        /// Changes the browser's height by one pixel so that it goes through a resize. It needs
        /// LoadUrl to have run already, because web is null before that.
        /// </summary>
        public void ParentForm_eventMoveForm()
        {
            web.Size = new Size(web.Width, web.Height - 1);
        }

        /// <summary>
        /// The first call builds the browser with url as its start address and binds dxweb. Later
        /// calls only navigate, so one browser and one JSInteractionObj last for the form's whole
        /// life.
        /// </summary>
        private void LoadUrl(string url)
        {
            if (web == null)
            {
                web = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill,
                    BackColor = Color.White
                };
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                // Public members of mInteraction become callable from page script as dxweb.*; the
                // members marked JavascriptIgnore stay hidden.
                web.RegisterJsObject("dxweb", mInteraction, true);
                // Put in the panel only now: the browser is created with its window, and dxweb
                // must be registered before that.
                web.Parent = pnlMain;
                // Replaces the browser's context-menu handling with Utility.MenuHandler.
                web.MenuHandler = new Utility.MenuHandler();
            }
            else
            {
                web.Load(url);
            }
        }

        /// <summary>
        /// Script passes JSON holding a "CallBack" name. If the user picks a file, the first sheet
        /// (index 0) is read by Npoi2Excel.ImportExcel and serialized. That text is then serialized
        /// a second time, so script receives it as a single string literal: rows [{"a":1}] become
        /// cb("[{\"a\":1}]"). Cancelling the dialog sends nothing back.
        /// </summary>
        public void doExpertStudent(string jsonData)
        {
            // On a non-UI thread the method calls itself again through Invoke and waits, so the
            // dialog always opens on the UI thread.
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack call = new JsToFormParam1CallBack(doExpertStudent);
                this.Invoke(call, jsonData);
            }
            else
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.RestoreDirectory = true;
                fileDialog.Title = "请选择要上传的资料";
                fileDialog.Filter = "excel文件|*.xls;*.xlsx";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (web != null)
                    {
                        // The rows reach the callback the page names, as doChangeUrl's reply does.
                        string callBack = (JsonConvert.DeserializeObject(jsonData) as JObject)["CallBack"].ToString();
                        string rows = JsonConvert.SerializeObject(Npoi2Excel.ImportExcel(fileDialog.FileName, 0));
                        web.ExecuteScriptAsync(callBack + "(" + JsonConvert.SerializeObject(rows) + ")");
                    }
                }
            }
        }

        public void doUpdateSuccess()
        {
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack call = new JsToFormParamCallBack(doUpdateSuccess);
                this.Invoke(call);
            }
        }

        /// <summary>
        /// Opens the create-class dialog at a fixed 790×450 size on the screen that holds this
        /// form. When it closes, the dialog is disposed and the class page is reloaded.
        /// _selectedButton is left unchanged, so the menu highlight stays as it was.
        /// </summary>
        public void doCreateClass()
        {
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack call = new JsToFormParamCallBack(doCreateClass);
                this.Invoke(call);
            }
            else
            {
                Rectangle r = Screen.FromControl(this).Bounds;
                r.Width = 790;
                r.Height = 450;

                FrmSelfCreateClass frmSelfCreateClass = new FrmSelfCreateClass();
                frmSelfCreateClass.DesktopBounds = r;
                frmSelfCreateClass.StartPosition = FormStartPosition.CenterParent;
                frmSelfCreateClass.ShowDialog();
                frmSelfCreateClass.Dispose();
                LoadUrl(Url_Myclass);
            }
        }

        /// <summary>
        /// jsonData must hold "classId" and "className" with these exact cases. A missing key gives
        /// a null token, and calling ToString on it throws before the dialog opens.
        /// </summary>
        public void doAssignmentData(string jsonData)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam1CallBack call = new JsToFormParam1CallBack(doAssignmentData);
                this.Invoke(call, jsonData);
            }
            else
            {
                JObject obj = JsonConvert.DeserializeObject(jsonData) as JObject;

                FrmSelfAssignmentData frmSelfAssignmentData = new FrmSelfAssignmentData();
                frmSelfAssignmentData.ClassId = obj["classId"].ToString();
                frmSelfAssignmentData.ClassName = obj["className"].ToString();
                frmSelfAssignmentData.StartPosition = FormStartPosition.CenterParent;
                frmSelfAssignmentData.ShowDialog();
                frmSelfAssignmentData.Dispose();
            }
        }

        /// <summary>
        /// Same flow as doCreateClass, but for the join-class dialog and with a 790×350 size; the
        /// class page is reloaded afterwards.
        /// </summary>
        public void doJoinClass()
        {
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack call = new JsToFormParamCallBack(doJoinClass);
                this.Invoke(call);
            }
            else
            {
                Rectangle r = Screen.FromControl(this).Bounds;
                r.Width = 790;
                r.Height = 350;

                FrmSelfJoinClass frmSelfJoinClass = new FrmSelfJoinClass();
                frmSelfJoinClass.DesktopBounds = r;
                frmSelfJoinClass.StartPosition = FormStartPosition.CenterParent;
                frmSelfJoinClass.ShowDialog();
                frmSelfJoinClass.Dispose();
                LoadUrl(Url_Myclass);
            }
        }

        /// <summary>
        /// Copies the four stage, subject, publisher and textbook ids from the JSON into the
        /// current teacher and sets both refresh flags, as setTextBook does. Every key must be
        /// present.
        /// </summary>
        private void doUpdateTeacherStageSubject(string data)
        {
            JObject obj = (JObject)JsonConvert.DeserializeObject(data);

            Global.currentTeacher.Teacher.LearningStageID = obj["LearningStageID"].ToString();
            Global.currentTeacher.Teacher.SubjectID = obj["SubjectID"].ToString();
            Global.currentTeacher.Teacher.PublisherID = obj["PublisherID"].ToString();
            Global.currentTeacher.Teacher.TextBookID = obj["TextBookID"].ToString();
            Global.RefreshExam = true;
            Global.RefreshSpace = true;
        }
        /// <summary>
        /// 更改了空间中添加页面返回的数据
        /// </summary>
        /// <param name="data"></param>
        private void doChangeUrl(string data)
        {
            // Content is passed through UpHmtlStringImage together with tmpAzureFile, and the
            // result replaces it. The updated entity is serialized twice so that it reaches
            // vote.CallBack as a single string argument.
            VoteEntity vote = JsonConvert.DeserializeObject<VoteEntity>(data);
            vote.Content = SpaceStorageHelper.Instance.UpHmtlStringImage(tmpAzureFile, vote.Content);
            string voteJson = JsonConvert.SerializeObject(vote);
            web.ExecuteScriptAsync(vote.CallBack + "(" + JsonConvert.SerializeObject(voteJson) + ")");
        }

        /// <summary>
        /// Handed to UpHmtlStringImage on each doChangeUrl call; the same list instance is used for
        /// the form's whole life.
        /// </summary>
        List<string> tmpAzureFile = new List<string>();

        /// <summary>
        /// Runs in four steps. It finds the program's install path in the registry, asks the server
        /// for the student's login with ClassID and StudentID, and builds the info string. Finally
        /// it either starts the program with that string on its command line, or sends the string
        /// to the program's window if the window is already open. A failure at the first two steps
        /// shows a message box and stops.
        /// </summary>
        private void doOpenSbkb(string data)
        {
            if (this.InvokeRequired)
            {
                JsToFormParam11CallBack call = new JsToFormParam11CallBack(doOpenSbkb);
                this.Invoke(call, data);
            }
            else
            {
                #region 获取手写课课是否安装

                // A 64-bit process (IntPtr.Size 8) reads the Wow6432Node view directly. A 32-bit
                // process is redirected there by Windows on its own, so both branches reach the
                // same 32-bit registry entry.
                string regItemPath = IntPtr.Size == 8 ? @"SOFTWARE\Wow6432Node\JALROLIN\SBKB" : @"SOFTWARE\JALROLIN\SBKB";

                RegistryKey reg = Registry.LocalMachine.OpenSubKey(regItemPath);
                if (reg == null)
                {
                    MessageBox.Show("当前机器上未找到课课练安装目录。", "提示");
                    return;
                }

                // BRIRAZOInstallPath must hold the full path of the executable. If the value is
                // missing, GetValue returns null and ToString throws. The folder part is used as
                // the working directory when launching.
                string exePath = reg.GetValue("BRIRAZOInstallPath").ToString();
                reg.Close();
                string exeName = Path.GetFileName(exePath);
                string exeDir = Path.GetDirectoryName(exePath);

                #endregion

                #region 国词手写登录

                RestRequest request = new RestRequest(Resources.Resources.Teacher_StudentPwd, Method.POST);

                JObject obj = (JObject)JsonConvert.DeserializeObject(data);
                request.AddParameter("ClassID", obj["ClassID"].ToString());
                request.AddParameter("StudentID", obj["StudentID"].ToString());

                BaseEntity<StudentPassword> baseEntity = RestHelper.Instance.Execute<BaseEntity<StudentPassword>>(request);//串行调用

                // On failure the server's OutputMessage is shown and nothing is started.
                if (!baseEntity.IsSuccess)
                {
                    MessageBox.Show(baseEntity.OutputMessage, "提示");
                    return;
                }

                #endregion

                // Builds a single-quoted JSON-like text. For example, account abc and password x'y
                // give {'UserName':'abc','Password':'x\'y',...}, with the school values taken from
                // the current teacher.
                string schInfo = "{'UserName':" + QuoteInfoValue(baseEntity.Data.Account) + ",'Password':" + QuoteInfoValue(baseEntity.Data.Password) + ",'SchoolID':" + QuoteInfoValue(Global.currentTeacher.SchoolID) + ",'SchoolName':" +
                    QuoteInfoValue(Global.currentTeacher.SchoolName) + "}";

                // Looks for a top-level window whose title equals the configured APP_NAME; a null
                // class name matches any window class.
                IntPtr hwin = FindWindow(null, ConfigHelper.GetAppConfig("APP_NAME"));

                #region 如果程序没有运行，通过cmd方式运行

                if (hwin == IntPtr.Zero)
                {
                    // Starts the executable with the info string as its parameters and its own
                    // folder as the working directory; 1 is SW_SHOWNORMAL. The return code is not
                    // checked.
                    ShellExecute(IntPtr.Zero, new StringBuilder(@"Open"), new StringBuilder(exePath), new StringBuilder(schInfo), new StringBuilder(exeDir), 1);
                }
                #endregion
                #region 如果程序已经运行，直接地址传递数据
                else
                {
                    // cbData counts the bytes in the ANSI code page plus one for the terminating
                    // null that LPStr marshaling adds. For example, {'a':'b'} is 9 bytes, so
                    // cbData is 10. dwData carries the tag 100 for the receiver.
                    int len = System.Text.Encoding.Default.GetBytes(schInfo).Length;
                    COPYDATASTRUCT cds1 = new COPYDATASTRUCT();
                    cds1.dwData = (IntPtr)100;
                    cds1.lpData = schInfo;
                    cds1.cbData = len + 1;
                    SendMessage(hwin, WM_COPYDATA, 0, ref cds1);
                }
                #endregion
            }
        }

        private static string QuoteInfoValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            using (JsonTextWriter jw = new JsonTextWriter(sw))
            {
                jw.QuoteChar = '\'';
                jw.WriteValue(value ?? string.Empty);
            }
            return sb.ToString().Replace("\"", "\\u0022");
        }

        /// <summary>
        /// The StringBuilder arguments are marshaled as input strings; the int result is not
        /// examined by the caller.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);

        /// <summary>
        /// lParam passes a pointer to the structure. The marshaled copy of lpData lives only for
        /// the duration of this synchronous call.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Field order matches Win32's COPYDATASTRUCT (ULONG_PTR, DWORD, pointer). lpData is
        /// marshaled as a null-terminated ANSI string, which the receiver reads through the
        /// pointer.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Object bound to page script. Members that only read or write Global or DBHelper run
        /// directly on the thread that calls them. Members that open dialogs go through the do*
        /// methods on m_Owner, which switch to the UI thread, so SetOwner must be called before
        /// script runs.
        /// </summary>
        public class JSInteractionObj
        {
            #region custom effect in program
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmSelfCenter m_Owner { get; set; }

            public void SetOwner(FrmSelfCenter f)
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

            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }

            /// <summary>
            /// Passes the name straight to SpaceStorageHelper and returns its result.
            /// </summary>
            public string dxPersonFullUrl(string data)
            {
                return SpaceStorageHelper.Instance.getFileNameReplaceFullName(data);
            }

            public void dxChangeUrl(string data)
            {
                m_Owner.doChangeUrl(data);
            }

            /// <summary>
            /// Returns the current teacher as JSON for the profile page.
            /// </summary>
            public string GetTeacherInfo()
            {
                return JsonConvert.SerializeObject(Global.currentTeacher.Teacher);
            }

            public string GetLearningStageSubject()
            {
                return DBHelper.Instance.JsonStageSubject();
            }

            public string dxGetStageSubject(bool isHigh, bool isMiddle, bool isPrimary)
            {
                return DBHelper.Instance.JsonMTBookStageSubject(isHigh, isMiddle, isPrimary);
            }

            /// <summary>
            /// Results are scoped by the current teacher's AreaID; stageSubjectID comes from the
            /// page.
            /// </summary>
            public string GetJsonMTBookPublisher(int stageSubjectID)
            {
                return DBHelper.Instance.JsonMTBookPublisher(Global.currentTeacher.Teacher.AreaID, stageSubjectID); ;
            }

            public string getTextBooks(int stageSubjectID, int versionID)
            {
                return DBHelper.Instance.JsonMTBookFull(Global.currentTeacher.Teacher.AreaID, stageSubjectID, versionID);
            }

            /// <summary>
            /// Needs "FullName", "Account" and "Email" keys. The in-memory teacher is updated
            /// first, because UpdateUserAccount takes no arguments, and only then is the owner
            /// notified.
            /// </summary>
            public void dxUpdateSuccess(string data)
            {
                JObject obj = (JObject)JsonConvert.DeserializeObject(data);

                Global.currentTeacher.Teacher.FullName = obj["FullName"].ToString();
                Global.currentTeacher.Teacher.Account = obj["Account"].ToString();
                Global.currentTeacher.Teacher.Email = obj["Email"].ToString();

                DBHelper.Instance.UpdateUserAccount();
                m_Owner.doUpdateSuccess();
            }

            /// <summary>
            /// Global.NewPassword must be set before UpdateUserPwd runs, since that call takes no
            /// argument.
            /// </summary>
            public void setNewPassword(string data)
            {
                Global.NewPassword = data;
                DBHelper.Instance.UpdateUserPwd();
            }

            /// <summary>
            /// Every one of the six keys must be present, or ToString on a missing one throws
            /// partway through and leaves the fields half updated. The stage id and name are also
            /// copied into Global.tempInfo.
            /// </summary>
            public void setTextBook(string data)
            {
                JObject obj = (JObject)JsonConvert.DeserializeObject(data);

                Global.currentTeacher.Teacher.LearningStageID = obj["LearningStageID"].ToString();
                Global.currentTeacher.Teacher.LearningStageName = obj["LearningStageName"].ToString();
                Global.currentTeacher.Teacher.SubjectID = obj["SubjectID"].ToString();
                Global.currentTeacher.Teacher.SubjectName = obj["SubjectName"].ToString();
                Global.currentTeacher.Teacher.PublisherID = obj["PublisherID"].ToString();
                Global.currentTeacher.Teacher.TextBookID = obj["TextBookID"].ToString();
                Global.RefreshExam = true;
                Global.RefreshSpace = true;

                Global.tempInfo.LearningStageID = obj["LearningStageID"].ToString();
                Global.tempInfo.LearningStageName = obj["LearningStageName"].ToString();
            }

            public void createClass()
            {
                m_Owner.doCreateClass();
            }

            public void joinClass()
            {
                m_Owner.doJoinClass();
            }

            public void dxOpenSbkb(string data)
            {
                m_Owner.doOpenSbkb(data);
            }

            public void dxAssignmentData(string jsonData)
            {
                m_Owner.doAssignmentData(jsonData);
            }

            public void dxExpertStudent(string jsonData)
            {
                m_Owner.doExpertStudent(jsonData);
            }

            public double dxGetPassLine()
            {
                return Global.currentTeacher.Teacher.PassLine;
            }

            /// <summary>
            /// Stores the pass line on the in-memory teacher only; nothing is written to the
            /// database here.
            /// </summary>
            public void dxSetPassLine(double line)
            {
                Global.currentTeacher.Teacher.PassLine = line;
            }

            public string getPersonToken()
            {
                return SpaceStorageHelper.Instance.getSchoolToken();
            }

            public string getHWSchoolToken()
            {
                return HuaweiObs.getHWSchoolInfo();
            }

            /// <summary>
            /// Keeps currentTeacher and the standalone Global school fields in step. It then
            /// rewrites the saved user info with the new school, so the change is in the stored
            /// record as well as in memory.
            /// </summary>
            public void dxChangeSchool(string schoolid, string schoolName)
            {
                FENVELOR.Utility.Global.currentTeacher.SchoolID = schoolid;
                FENVELOR.Utility.Global.currentTeacher.SchoolName = schoolName;
                FENVELOR.Utility.Global.SchoolID = schoolid;
                FENVELOR.Utility.Global.SchoolName = schoolName;
                // The cached container is the old school's: the next token or upload asks again.
                StorageHelper.ClearSchoolStorageSAS();
                TeacherLoginInfo tlf = FENVELOR.Utility.DBHelper.Instance.getUserInfo();
                tlf.SchoolID = schoolid;
                tlf.SchoolName = schoolName;
                FENVELOR.Utility.DBHelper.Instance.SaveUserInfo(tlf);
            }

            #endregion
        }

        /// <summary>
        /// Delegate types for the Invoke calls in the do* methods; the two string forms have the
        /// same signature.
        /// </summary>
        private delegate void JsToFormParam1CallBack(string data);
        private delegate void JsToFormParam11CallBack(string data);
        private delegate void JsToFormParamCallBack();
        /// <summary>
        /// Clicking btnInfo at load creates the browser on the info page and highlights that
        /// button.
        /// </summary>
        private void FrmSelfCenter_Load(object sender, EventArgs e)
        {
            btnInfo.PerformClick();
        }

        /// <summary>
        /// Every menu handler follows one pattern: a click on the current button is ignored,
        /// otherwise the page loads and then the highlight moves.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnInfo) return;
            LoadUrl(Url_Info);
            ChangeMenuBar(btnInfo);
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnPassword) return;
            LoadUrl(Url_Pass);
            ChangeMenuBar(btnPassword);
        }

        private void btnClass_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnClass) return;
            LoadUrl(Url_Myclass);
            ChangeMenuBar(btnClass);
        }

        private void btnTeacher_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnTeacher) return;
            LoadUrl(Url_Myteacher);
            ChangeMenuBar(btnTeacher);
        }

        private void btnStudent_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnStudent) return;
            LoadUrl(Url_Mystudent);
            ChangeMenuBar(btnStudent);
        }

        private void btnScoreset_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnScoreSet) return;
            LoadUrl(Url_scoreset);
            ChangeMenuBar(btnScoreSet);
        }

        private void btnChangeSchool_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnChangeSchool) return;
            LoadUrl(Url_ChangeSchool);
            ChangeMenuBar(btnChangeSchool);
        }

        /// <summary>
        /// The previous button goes back to NormlBack, the new one shows DownBack, and the new one
        /// is recorded. Passing null clears the selection, and any exception is swallowed.
        /// </summary>
        private void ChangeMenuBar(CCWin.SkinControl.SkinButton nowSelectBtn)
        {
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
        /// Hooks the same hover and leave handlers to all seven menu buttons, so the highlight
        /// logic lives in one place.
        /// </summary>
        private void InitBtnBack()
        {
            btnInfo.MouseHover += new EventHandler(btnMouseHover);
            btnInfo.MouseLeave += new EventHandler(btnMouseLeave);
            btnPassword.MouseHover += new EventHandler(btnMouseHover);
            btnPassword.MouseLeave += new EventHandler(btnMouseLeave);
            btnClass.MouseHover += new EventHandler(btnMouseHover);
            btnClass.MouseLeave += new EventHandler(btnMouseLeave);
            btnTeacher.MouseHover += new EventHandler(btnMouseHover);
            btnTeacher.MouseLeave += new EventHandler(btnMouseLeave);
            btnStudent.MouseHover += new EventHandler(btnMouseHover);
            btnStudent.MouseLeave += new EventHandler(btnMouseLeave);
            btnScoreSet.MouseHover += new EventHandler(btnMouseHover);
            btnScoreSet.MouseLeave += new EventHandler(btnMouseLeave);
            btnChangeSchool.MouseHover += new EventHandler(btnMouseHover);
            btnChangeSchool.MouseLeave += new EventHandler(btnMouseLeave);
        }

        /// <summary>
        /// Hover always shows MouseBack, even on the selected button.
        /// </summary>
        private void btnMouseHover(Object sender, EventArgs e)
        {
            (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).MouseBack;
        }

        /// <summary>
        /// Restores the image after hover: the selected button goes back to DownBack and any other
        /// button to NormlBack, so the selection stays visible once the mouse moves away.
        /// </summary>
        private void btnMouseLeave(Object sender, EventArgs e)
        {
            if (_selectedButton != null & _selectedButton == (sender as CCWin.SkinControl.SkinButton))
            {
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).DownBack;
            }
            else
            {
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).NormlBack;
            }
        }
    }
}
