/*
 * Form that shows the assignment card page in an embedded Chromium browser. A dxweb bridge lets
 * the page read the exam ID, the basket JSON and the shared login token. Callers set examID and
 * jsonContent before showing the form, since Load builds the browser and the page reads them
 * afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using FENVELOR.Utility;

namespace FENVELOR.Assignment
{
    /// <summary>
    /// 布置作业：页面用作业篮（jsonContent）生成作业
    /// </summary>
    public class FrmAssignmentNew : Form
    {
        /// <summary>
        /// Static, so the URL is read from SchemeHandler once per process rather than per form.
        /// </summary>
        private static string Url_Card = SchemeHandler.SchemeUrl.Url_assignmentNew_Card;
        private readonly Panel pnlMain = new Panel { Dock = DockStyle.Fill };
        private ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;
        /// <summary>
        /// 考试ID
        /// </summary>
        public string examID;
        /// <summary>
        /// 作业篮（Basket 的 JSON）
        /// </summary>
        public string jsonContent;

        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmAssignmentNew m_Owner { get; set; }

            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }

            public string dxExamID()
            {
                return m_Owner.examID;
            }

            public string dxGetJsonContent()
            {
                return m_Owner.jsonContent;
            }
        }

        public FrmAssignmentNew()
        {
            Text = "布置作业";
            StartPosition = FormStartPosition.Manual;
            Controls.Add(pnlMain);
            Load += (s, e) =>
            {
                web = new ChromiumWebBrowser(Url_Card) { Dock = DockStyle.Fill, BackColor = Color.White };
                mInteraction = new JSInteractionObj { m_chromeBrowser = web, m_Owner = this };
                // The true flag is CefSharp's camel-case option; these method names already begin
                // in lower case, so script sees them as written.
                web.RegisterJsObject("dxweb", mInteraction, true);
                web.Parent = pnlMain;
                web.MenuHandler = new MenuHandler();
            };
        }
    }
}
