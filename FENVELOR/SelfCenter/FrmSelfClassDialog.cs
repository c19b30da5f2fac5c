/*
 * Hosts a personal-centre class page in a dialog with an embedded Chromium browser, for creating
 * or for joining a class. The two subclasses only pass a title and page URL to the protected
 * constructor, which stores the URL and builds the white panel. The browser itself is built in the
 * Load handler. It exposes a "dxweb" object through which the page reads and replaces the shared
 * Global.UserToken.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CefSharp.WinForms;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;

namespace FENVELOR.SelfCenter
{
    /// <summary>
    /// 我的班级:创建班级 (FrmSelfCenter.doCreateClass opens it modally)
    /// </summary>
    public class FrmSelfCreateClass : FrmSelfClassDialog
    {
        public FrmSelfCreateClass() : base("创建班级", SchemeUrl.Url_usercenter_myclass_create) { }
    }

    /// <summary>
    /// 我的班级:加入班级 (FrmSelfCenter.doJoinClass opens it modally)
    /// </summary>
    public class FrmSelfJoinClass : FrmSelfClassDialog
    {
        public FrmSelfJoinClass() : base("加入班级", SchemeUrl.Url_usercenter_myclass_join) { }
    }

    /// <summary>
    /// A class page of the personal centre in its own dialog; the caller sets its bounds.
    /// </summary>
    public class FrmSelfClassDialog : Form
    {
        private readonly string url;
        private ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;
        private Panel pnlMain;

        protected FrmSelfClassDialog(string title, string url)
        {
            this.url = url;
            this.pnlMain = new Panel { BackColor = Color.White, Dock = DockStyle.Fill, Margin = new Padding(0) };
            this.Controls.Add(this.pnlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = title;
            this.Load += new EventHandler(this.FrmSelfClassDialog_Load);
        }

        private void FrmSelfClassDialog_Load(object sender, EventArgs e)
        {
            // The browser navigates to the URL saved by the constructor and is built only once the
            // dialog loads, then placed inside the panel so it fills it.
            web = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill, BackColor = Color.White };
            mInteraction = new JSInteractionObj();
            // The page sees mInteraction under the name "dxweb", so its public methods are what
            // the script can call.
            web.RegisterJsObject("dxweb", mInteraction, true);
            web.Parent = pnlMain;
            web.MenuHandler = new MenuHandler();
        }

        public class JSInteractionObj
        {
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            /// <summary>
            /// Replaces the shared Global.UserToken with the token the page sends, so later
            /// dxGetNewToken calls, here or in FrmSpaceReference's bridge, return it.
            /// </summary>
            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }
        }
    }
}
