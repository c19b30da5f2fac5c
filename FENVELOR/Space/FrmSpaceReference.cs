/*
 * Shows a resource reference page in an embedded Chromium browser, in an 1100×593 form centred on
 * its parent. The caller sets ReferenceID before showing the form. On Load the browser opens
 * Url_space_lookreference and registers a "dxweb" bridge owned by this form. Through the bridge
 * the page asks for that ID and reads or replaces Global.UserToken.
 */
using System.Drawing;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;

namespace FENVELOR.Space
{
    /// <summary>
    /// 查看资源参考（FrmResource、FrmSpace 的资源参考页打开）
    /// </summary>
    public class FrmSpaceReference : Form
    {
        /// <summary>
        /// 要查看的资源参考，打开前设置，页面通过 dxGetReferenceID 读取
        /// </summary>
        public string ReferenceID { get; set; }

        private ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;
        private Panel pnlMain;

        public FrmSpaceReference()
        {
            pnlMain = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            Controls.Add(pnlMain);
            ClientSize = new Size(1100, 593);
            StartPosition = FormStartPosition.CenterParent;
            Text = "资源参考";
            Load += (s, e) => LoadUrl(SchemeUrl.Url_space_lookreference);
        }

        private void LoadUrl(string url)
        {
            web = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill, BackColor = Color.White };
            mInteraction = new JSInteractionObj();
            // The owner must be set before the page can call dxGetReferenceID, which reads
            // ReferenceID through it; JavascriptIgnore keeps the owner and SetOwner out of reach
            // of the script.
            mInteraction.SetOwner(this);
            web.RegisterJsObject("dxweb", mInteraction);
            web.Parent = pnlMain;
            web.MenuHandler = new MenuHandler();
        }

        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public FrmSpaceReference mOwner { get; set; }

            [JavascriptIgnore]
            public void SetOwner(FrmSpaceReference f)
            {
                mOwner = f;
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
            /// Reads ReferenceID at the moment the page asks, so the value seen is whatever the
            /// property holds then, not when the browser was created.
            /// </summary>
            public string dxGetReferenceID()
            {
                return mOwner.ReferenceID;
            }
        }
    }
}
