/*
 * Form that shows an assignment preview page in an embedded Chromium browser, with a dxweb script
 * bridge for the assignment ID, name and shared login token. The protected constructor takes a
 * title and page URL so subclasses can reuse the layout. Load builds the browser and gets the
 * bridge from the virtual CreateInteraction, so a subclass can add bridge methods. Set
 * mAssignmentID and mAssignmentName before showing the form.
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
    /// 预览作业
    /// </summary>
    public class FrmAssignmentView : Form
    {
        private readonly string url;
        private ChromiumWebBrowser web;
        private Panel pnlMain;
        public JSInteractionObj mInteraction;

        public string mAssignmentID;
        public string mAssignmentName;

        public FrmAssignmentView() : this("预览作业", SchemeHandler.SchemeUrl.Url_assignment_view)
        {
        }

        /// <summary>
        /// Only stores the URL and title; the browser is not created until Load.
        /// </summary>
        protected FrmAssignmentView(string title, string url)
        {
            this.url = url;
            this.pnlMain = new Panel { Dock = DockStyle.Fill };
            this.Controls.Add(this.pnlMain);
            this.Text = title;
            this.Load += new EventHandler(FrmAssignmentView_Load);
        }

        private void FrmAssignmentView_Load(object sender, EventArgs e)
        {
            web = new ChromiumWebBrowser(url)
            {
                Dock = DockStyle.Fill,
                BackColor = Color.White
            };
            // Called in Load rather than the constructor, so an override runs on a fully
            // constructed subclass.
            mInteraction = CreateInteraction();
            mInteraction.SetOwner(this);
            mInteraction.SetChromeBrowser(web);
            web.RegisterJsObject("dxweb", mInteraction);
            web.Parent = this.pnlMain;
            web.MenuHandler = new MenuHandler();
        }

        protected virtual JSInteractionObj CreateInteraction()
        {
            return new JSInteractionObj();
        }

        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            /// <summary>
            /// Typed as the base form; subclass bridges cast it to reach their own fields.
            /// </summary>
            public FrmAssignmentView m_Owner { get; set; }

            public void SetOwner(FrmAssignmentView f)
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

            public string dxGetAssignmentID()
            {
                return m_Owner.mAssignmentID;
            }

            public string dxGetAssignmentName()
            {
                return m_Owner.mAssignmentName;
            }
        }
    }
}
