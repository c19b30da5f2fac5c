/*
 * Hosts an embedded Chromium page that shows one of two pages, chosen by two top menu buttons, and
 * exposes a bridge object to page scripts under the name "dxweb". The browser is built on the
 * first LoadUrl and reused by later navigations. On Load the student button is clicked in code,
 * which creates the browser and highlights that button. _selectedButton is shared by the click
 * handlers, ChangeMenuBar and the hover handlers, so highlight state stays consistent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FENVELOR.Entity;
using FENVELOR.Utility;

using CCWin.SkinControl;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;

namespace FENVELOR.Wrong
{
    public partial class FrmWrong : Form
    {
        #region 远程调用
        /// <summary>
        /// Object whose public members page scripts can call; members marked JavascriptIgnore are
        /// hidden from scripts. Most calls return strings taken from Global or from helper
        /// singletons.
        /// </summary>
        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }
            public FrmWrong m_Owner { get; set; }
            public void SetOwner(FrmWrong f)
            {
                m_Owner = f;
            }
            [JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                m_chromeBrowser = b;
            }

            /// <summary>
            /// The getter and the setter share Global.UserToken, so a token the page refreshes
            /// through dxSetNewToken is what native code and later getter calls see.
            /// </summary>
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }
            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }
            //获取教师教材章节
            public string dxChapter()
            {
                // Needs Global.currentTeacher to be set, since it reads that teacher's textbook
                // ID.
                return DBHelper.Instance.JsonMTChapter(Global.currentTeacher.Teacher.TextBookID);

            }
            public string dxGetMyTeacherInfo()
            {
                // AutoCopy fills a MyTeacherInfo from the teacher entity, then school ID and name
                // are added from the outer currentTeacher before the result is serialized to JSON.
                MyTeacherInfo t = BRIRAZO.Utility.Common.AutoCopy<TeacherEntity, MyTeacherInfo>(Global.currentTeacher.Teacher);
                t.SchoolID = Global.currentTeacher.SchoolID;
                t.SchoolName = Global.currentTeacher.SchoolName;
                return JsonConvert.SerializeObject(t);
            }

            /// <summary>
            /// This method and the token getters after it pass results from SpaceStorageHelper or
            /// HuaweiObs through to the page unchanged.
            /// </summary>
            public string getCloudToken()
            {
                return SpaceStorageHelper.Instance.getMtReferenceCloudToken();
            }
            public string getHWReferenceToken()
            {
                return HuaweiObs.getHWReferenceInfo();
            }
            public string getHWUserInfoToken()
            {
                return HuaweiObs.getHWUserInfo();
            }
            public string getPersonToken()
            {
                return SpaceStorageHelper.Instance.getSchoolToken();
            }
            public string getHWSchoolToken()
            {
                return HuaweiObs.getHWSchoolInfo();
            }
            public string dxCloudFullUrl(string data)
            {
                return SpaceStorageHelper.Instance.getCloudFullName(data);
            }
            public string getCloudQuestionToken()
            {
                return SpaceStorageHelper.Instance.getCloudQuestionToken();
            }
            public string getHWCloudQuestionToken()
            {
                return HuaweiObs.getHWCoreInfo();
            }
        }
        #endregion


        /// <summary>
        /// Page addresses loaded by the two menu buttons.
        /// </summary>
        static string Url_ClassWrong = "jalrolin://cefsharp/wrong_classWrong.html";
        static string Url_AssignmentWrong = "jalrolin://cefsharp/wrong_classWrong_assignment.html";

        /// <summary>
        /// Null until the first selection; it decides highlight images and lets a click on the
        /// current button be ignored.
        /// </summary>
        private SkinButton _selectedButton;

        /// <summary>
        /// Null until the first LoadUrl; FrmWrong_Load creates it, which ParentForm_eventMoveForm
        /// and ReloadCurWeb depend on.
        /// </summary>
        ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;

        delegate void JsToFormParam1CallBack(string methodName);
        delegate void JsToFormParam2CallBack(string methodName, string jsonData);
        delegate void JsToFormParamCallBack();
        delegate void JsToFormParamCallBack1int(int data);
        public FrmWrong()
        {
            InitializeComponent();

            InitBtnBack();
        }
        /// <summary>
        /// Shrinks the browser by one pixel in height on each call, e.g. 411 to 410, forcing a size
        /// change.
        /// </summary>
        public void ParentForm_eventMoveForm()
        {
            web.Size = new System.Drawing.Size(web.Width, web.Height - 1);
        }
        /// <summary>
        /// The first call constructs the browser with the address and registers the bridge before
        /// parenting it to pnlMain, because CefSharp binds registered objects when the browser is
        /// created. Later calls only navigate, and the same bridge stays registered.
        /// </summary>
        private void LoadUrl(String url)
        {
            if (web == null)
            {
                web = new ChromiumWebBrowser(url);
                web.Dock = DockStyle.Fill;
                web.BackColor = Color.White;
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                web.RegisterJsObject("dxweb", mInteraction);
                web.Parent = pnlMain;
                web.MenuHandler = new Utility.MenuHandler();
            }
            else
                web.Load(url);
        }


        /// <summary>
        /// Clicking the already selected button does nothing, so the page is not reloaded.
        /// Otherwise it loads the page first, then moves the highlight.
        /// </summary>
        private void btnStudentWrong_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnStudentWrong)
            {
                return;
            };
            LoadUrl(Url_ClassWrong);
            ChangeMenuBar(btnStudentWrong);
        }

        private void btnAssignmentWrong_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnAssignmentWrong)
            {
                return;
            };
            LoadUrl(Url_AssignmentWrong);
            ChangeMenuBar(btnAssignmentWrong);
        }

        #region 按钮样式相关

        /// <summary>
        /// Returns the previous button to NormlBack, shows DownBack on the new one, then records it
        /// as the selection.
        /// </summary>
        private void ChangeMenuBar(SkinButton nowSelectBtn)
        {
            try
            {
                if (_selectedButton != null)
                {
                    _selectedButton.BackgroundImage = _selectedButton.NormlBack;
                }
                if (nowSelectBtn != null)//第一次进系统的时候为null
                {
                    nowSelectBtn.BackgroundImage = nowSelectBtn.DownBack;
                }
                _selectedButton = nowSelectBtn;
            }
            catch (Exception) { }
        }
        //功能按钮事件初始化
        private void InitBtnBack()
        {
            // Both buttons share the hover handlers, which restore the right image by comparing
            // the sender with _selectedButton.
            btnStudentWrong.MouseHover += btnMouseHover;
            btnStudentWrong.MouseLeave += btnMouseLeave;
            btnAssignmentWrong.MouseHover += btnMouseHover;
            btnAssignmentWrong.MouseLeave += btnMouseLeave;
        }
        private void btnMouseHover(object sender, EventArgs e)
        {
            (sender as SkinButton).BackgroundImage = (sender as SkinButton).MouseBack;
        }
        /// <summary>
        /// On leave, the selected button returns to its pressed image and any other button to
        /// normal, so the MouseBack hover image is cleared.
        /// </summary>
        private void btnMouseLeave(object sender, EventArgs e)
        {
            if (_selectedButton != null && _selectedButton == (sender as SkinButton))
            {
                (sender as SkinButton).BackgroundImage = (sender as SkinButton).DownBack;
            }
            else
            {
                (sender as SkinButton).BackgroundImage = (sender as SkinButton).NormlBack;
            }
        }

        #endregion

        #region Initialize
        private void FrmWrong_Load(object sender, EventArgs e)
        {
            //顶部菜单条绘制
            pnlMenus.Top = 0;
            pnlMenus.Left = 90;
            // _selectedButton is still null here, so this click runs in full: it creates the
            // browser on the class page and highlights the student button.
            btnStudentWrong.PerformClick();
        }

        /// <summary>
        /// Uses the screen's origin with the working-area size. For example, a 1920×1080 screen
        /// with a 40-pixel bottom taskbar gives (0, 0, 1920, 1040).
        /// </summary>
        private Rectangle getCurrentBounds()
        {
            Screen screen = Screen.FromControl(this);
            Rectangle bounds = screen.Bounds;

            bounds.Width = screen.WorkingArea.Width;
            bounds.Height = screen.WorkingArea.Height;

            return bounds;
        }
        public void ReloadCurWeb()
        {
            web.Reload();
        }
        #endregion
    }
}
