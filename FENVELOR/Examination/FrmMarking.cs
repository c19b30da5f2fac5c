/*
 * Hosts an embedded Chromium browser in pnlMain and gives its pages a script bridge. When the form
 * loads, PageName picks the window title and one of two URLs. LoadUrl then either creates the
 * browser or, if it already exists, navigates it. On creation a JSInteractionObj is bound to the
 * form and browser and exposed to scripts as dxweb. Through it, pages read and replace the shared
 * Global.UserToken, read JsonParam, and turn stored paths into full ones. PageName and JsonParam
 * must therefore be set before the form is shown.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Utility;

namespace FENVELOR.Examination
{
    public partial class FrmMarking : Form
    {
        /// <summary>
        /// Both URLs are read from SchemeHandler.SchemeUrl once, when the class is first used.
        /// </summary>
        private static string Url_EexamCorrect = SchemeHandler.SchemeUrl.Url_examinationCorrect;
        private static string Url_EexamData = SchemeHandler.SchemeUrl.Url_educationalData;
        /// <summary>
        /// 用于生成浏览器的空间
        /// </summary>
        private ChromiumWebBrowser web;

        /// <summary>
        /// Handed to page scripts unchanged through dxGetParam, so it must be set before a page
        /// asks for it.
        /// </summary>
        public string JsonParam
        {
            get;
            set;
        }

        /// <summary>
        /// Picks the page in FrmMarking_Load; null or whitespace leaves the panel empty.
        /// </summary>
        public string PageName
        {
            get;
            set;
        }

        //浏览器与C#交互对象
        public JSInteractionObj mInteraction;

        public FrmMarking()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads web without a check, so this must only run after LoadUrl has created the browser.
        /// </summary>
        public void ParentForm_eventMoveForm()
        {
            //用于解决ChromiumWebBrowser遮挡窗体时渲染错误,左边线条消失
            web.Size = new Size(web.Width, web.Height - 1);
        }

        #region 通过Url打开界面
        /// <summary>
        /// The first call creates the browser and wires up the script bridge and menu handler.
        /// Later calls only navigate, so that setup happens once per form.
        /// </summary>
        private void LoadUrl(string url)
        {
            if (web == null)
            {
                web = new ChromiumWebBrowser(url);

                this.web.Dock = DockStyle.Fill;
                this.web.BackColor = Color.White;
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                // The owner and browser are set on mInteraction before it is exposed as dxweb, so
                // script calls can use both.
                this.web.RegisterJsObject("dxweb", mInteraction, true);
                // Setting Parent adds the browser to pnlMain, where Dock Fill makes it fill the
                // panel.
                this.web.Parent = this.pnlMain;
                //将当前类的右键菜单关闭操作可以开启
                web.MenuHandler = new MenuHandler();
            }
            else
            {
                web.Load(url);
            }
        }

        #endregion

        private void FrmMarking_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(PageName))
            {
                // For example, "examinationData" sets the title 考试查看 and loads Url_EexamData. Any
                // other non-empty name falls to the default and loads the correction page with the
                // designer's title left in place.
                switch (PageName)
                {
                    case "examinationCorrect":
                        this.Text = "异常处理";
                        LoadUrl(Url_EexamCorrect);
                        break;
                    case "examinationData":
                        this.Text = "考试查看";
                        LoadUrl(Url_EexamData);
                        break;
                    default:
                        LoadUrl(Url_EexamCorrect);
                        break;
                }
            }
        }

        #region Javascript 调用部分
        /// <summary>
        /// CefSharp exposes the public members of this class to page scripts through dxweb, except
        /// those marked JavascriptIgnore.
        /// </summary>
        public class JSInteractionObj
        {
            [CefSharp.JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmMarking mOwner { get; set; }

            public void SetOwner(FrmMarking f) { mOwner = f; }

            [CefSharp.JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                m_chromeBrowser = b;
            }

            /// <summary>
            /// Javascript访问此方法，取得最新的Token
            /// </summary>
            /// <returns>Token</returns>
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            /// <summary>
            /// JavaScript通知客户端Token发生了变化，传递最新的Token给知客户端
            /// </summary>
            /// <returns>Void</returns>
            public void dxSetNewToken(string data)
            {
                // Writes the shared Global.UserToken, so a token set here is what dxGetNewToken
                // returns afterwards.
                Global.UserToken = data;
            }

            /// <summary>
            /// JavaScript获取界面参数
            /// </summary>
            /// <returns>参数</returns>
            public string dxGetParam()
            {
                // Depends on SetOwner, which LoadUrl calls before registering this object.
                return mOwner.JsonParam;
            }

            /// <summary>
            /// 现在保存时，保存的是不完整路径，把路径上的前缀域名去掉了，
            /// 加载阶段，加上前缀域名的方法
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxPersonFullUrl(string data, int position)
            {
                string strres = "";
                // Position 1 rewrites HTML and position 2 maps a file name; any other value
                // returns an empty string.
                switch (position)
                {
                    case 1:
                        // With no src=" in data the result is data unchanged. A null data throws
                        // here.
                        strres = data;
                        if (data.Contains("src=\""))
                        {
                            // Every occurrence gets the ServerHost setting inserted, so
                            // src="a.png" becomes src="{ServerHost}a.png". No separator is added,
                            // so ServerHost must carry one.
                            strres = data.Replace("src=\"", "src=\"" + ConfigHelper.GetAppConfig("ServerHost"));
                        }
                        break;
                    case 2:
                        strres = SpaceStorageHelper.Instance.getFileNameReplaceFullName(data);
                        break;
                    default:
                        break;
                }
                return strres;
            }

            /// <summary>
            /// 获得学校np
            /// </summary>
            /// <returns></returns>
            public string dxPersonToken()
            {
                return SpaceStorageHelper.Instance.getSchoolToken();
            }

            /// <summary>
            /// Returns HuaweiObs school info directly, without going through SpaceStorageHelper as
            /// dxPersonToken does.
            /// </summary>
            public string getHWSchoolToken()
            {
                return HuaweiObs.getHWSchoolInfo();
            }
        }
        #endregion

        private delegate void JsToFormParamCallBack(string data);
    }
}
