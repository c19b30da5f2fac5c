/*
 * Form that hosts an embedded Chromium page for correcting assignments and exposes a script bridge
 * object named dxweb. KindID chooses which page loads. The browser, bridge and handlers are built
 * in the Load event, so TeacherAssignmentID, CopyCount, QueSource and KindID must be set before
 * the form is shown. The page reads those values and the shared login token through the bridge,
 * and can write a refreshed token back to Global.UserToken.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Utility;

namespace FENVELOR.Assignment
{
    /// <summary>
    /// 作业批改（批改1份、作业、批量）
    /// </summary>
    public class FrmAssignmentCorrect : Form
    {
        private ChromiumWebBrowser web;
        private Panel pnlMain;
        public JSInteractionObj mInteraction;

        /// <summary>
        /// 教师作业ID
        /// </summary>
        public string TeacherAssignmentID { get; set; }
        /// <summary>
        /// 1批改1份，2作业，3批量
        /// </summary>
        public int KindID { get; set; }
        /// <summary>
        /// 生成份数
        /// </summary>
        public int CopyCount { get; set; }
        /// <summary>
        /// 试题来源
        /// </summary>
        public int QueSource { get; set; }

        public FrmAssignmentCorrect()
        {
            this.pnlMain = new Panel { Dock = DockStyle.Fill };
            this.Controls.Add(this.pnlMain);
            this.Text = "作业批改";
            // The caller sets DesktopBounds to the working area of its screen.
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(FrmAssignmentCorrect_Load);
        }

        private void FrmAssignmentCorrect_Load(object sender, EventArgs e)
        {
            // Any KindID other than 2 or 3, including the default 0, falls back to the single-copy
            // correction page.
            string url = SchemeHandler.SchemeUrl.Url_assignment_Correctwork;
            if (KindID == 2)
            {
                url = SchemeHandler.SchemeUrl.Url_assignment_Correctedwork;
            }
            else if (KindID == 3)
            {
                url = SchemeHandler.SchemeUrl.Url_assignment_CorrectedBatchwork;
            }
            web = new ChromiumWebBrowser(url)
            {
                Dock = DockStyle.Fill,
                BackColor = Color.White
            };
            mInteraction = new JSInteractionObj();
            mInteraction.SetOwner(this);
            mInteraction.SetChromeBrowser(web);
            // CefSharp needs bound objects registered before the browser is created, which happens
            // when it gets a parent on the next line.
            web.RegisterJsObject("dxweb", mInteraction);
            web.Parent = this.pnlMain;
            web.MenuHandler = new MenuHandler();
            // Files the page downloads go to .\html\.
            web.DownloadHandler = new DownloadHandler(this);
        }

        /// <summary>
        /// Public methods of this object are callable from page script as dxweb; members marked
        /// JavascriptIgnore stay hidden from it.
        /// </summary>
        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmAssignmentCorrect m_Owner { get; set; }

            public void SetOwner(FrmAssignmentCorrect f)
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
                // Replaces the process-wide token that the bridges of other forms also read and
                // return.
                Global.UserToken = data;
            }

            public string dxGetTeacherAssignmentID()
            {
                // m_Owner is set in Load before the object is registered, so calls from the page
                // find the form.
                return m_Owner.TeacherAssignmentID;
            }

            public int dxGetCopyCount()
            {
                return m_Owner.CopyCount;
            }

            public int dxGetQueSource()
            {
                return m_Owner.QueSource;
            }
        }
    }
}
