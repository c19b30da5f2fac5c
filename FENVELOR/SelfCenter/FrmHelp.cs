/*
 * Shows a help page in an embedded Chromium browser inside pnlMain and picks which video it plays
 * by setting VideoID before loading the same page each time. The first load creates the browser
 * and registers a JSInteractionObj as "dxweb", which lets page script read and write
 * Global.UserToken and read the current VideoID; later loads only navigate. Each left-menu click
 * handler ignores a repeat click on the selected button, sets VideoID, loads the page and then
 * updates the button images. Loading the form clicks btnRegister, so a page opens at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Utility;
using CefSharp;
using RestSharp;

namespace FENVELOR.SelfCenter
{
    public partial class FrmHelp : Form
    {

        /// <summary>
        /// Every menu item loads this one address, so the page can tell the items apart only by
        /// calling dxGetVideoID.
        /// </summary>
        private static string Url_Help = "jalrolin://cefsharp/usercenter_help.html";

        CefSharp.WinForms.ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;

        /// <summary>
        /// Bound to page script under the name "dxweb"; members marked JavascriptIgnore are hidden
        /// from the page.
        /// </summary>
        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public CefSharp.WinForms.ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmHelp mOwner { get; set; }
            public void SetOwner(FrmHelp f)
            {
                this.mOwner = f;
            }

            [JavascriptIgnore]
            public void SetChromeBrowser(CefSharp.WinForms.ChromiumWebBrowser b)
            {
                this.m_chromeBrowser = b;
            }

            public string dxGetNewToken()
            {
                return FENVELOR.Utility.Global.UserToken;
            }

            public void dxSetNewToken(string data)
            {
                FENVELOR.Utility.Global.UserToken = data;
            }

            /// <summary>
            /// Reads the owner's current VideoID, so SetOwner must run first; LoadUrl calls it
            /// before registering the object.
            /// </summary>
            public string dxGetVideoID()
            {
                return mOwner.VideoID.ToString();
            }

        }

        /// <summary>
        /// Set by each menu handler before LoadUrl, for example 11 for btnRegister and 23 for
        /// btnAssignmentReference, and read back by the page through dxGetVideoID.
        /// </summary>
        private int VideoID { get; set; }
        
        public FrmHelp()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it attaches handlers to the buttons that
            // call creates.
            InitBtnBack();
        }

        /// <summary>
        /// Shrinks the browser by one pixel in height; web is null until the first LoadUrl, so this
        /// must not be called earlier.
        /// </summary>
        public void ParentForm_eventMoveForm()
        {
            web.Size = new System.Drawing.Size(web.Width, web.Height - 1);

        }

        private void LoadUrl(string url)
        {
            // Only the first call builds the browser, with url as its start address, binds the
            // script object and attaches it to pnlMain; every later call reuses that browser and
            // just navigates.
            if (web == null)
            {
                this.web = new CefSharp.WinForms.ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill,
                    BackColor = Color.White
                };

                this.mInteraction = new JSInteractionObj();
                this.mInteraction.SetOwner(this);
                this.mInteraction.SetChromeBrowser(this.web);

                web.RegisterJsObject("dxweb", this.mInteraction, true);
                web.Parent = this.pnlMain;

                web.MenuHandler = new FENVELOR.Utility.MenuHandler();
            }
            else
            {
                web.Load(url);
            }
        }

        /// <summary>
        /// The menu button shown as selected; null until the first click.
        /// </summary>
        private CCWin.SkinControl.SkinButton _selectedButton;


        /// <summary>
        /// Puts the previous button back to NormlBack and the new one to DownBack; any exception is
        /// caught and dropped, and _selectedButton is left unchanged when that happens before the
        /// last step.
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
        
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Clicking the already selected item does nothing, so the page is not reloaded.
            if (_selectedButton == btnRegister)
            {
                return;
            }
            VideoID = 11;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnRegister);
            // btnAssignment has no click or hover handler, so its image is set only here:
            // NormlBack after the first four items and MouseBack after the three assignment items.
            this.btnAssignment.BackgroundImage = this.btnAssignment.NormlBack;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnScan)
            {
                return;
            }
            VideoID = 12;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnScan);
            this.btnAssignment.BackgroundImage = this.btnAssignment.NormlBack;
        }

        private void btnExam_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnExam)
            {
                return;
            }
            VideoID = 13;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnExam);
            this.btnAssignment.BackgroundImage = this.btnAssignment.NormlBack;
        }



        private void btnResource_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnResource)
            {
                return;
            }
            VideoID = 14;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnResource);
            this.btnAssignment.BackgroundImage = this.btnAssignment.NormlBack;
        }

        private void btnAssignmentDeply_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnAssignmentDeply)
            {
                return;
            }
            VideoID = 21;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnAssignmentDeply);
            this.btnAssignment.BackgroundImage = this.btnAssignment.MouseBack;
        }

        private void btnAssignmentCorrent_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnAssignmentCorrent)
            {
                return;
            }
            VideoID = 22;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnAssignmentCorrent);
            this.btnAssignment.BackgroundImage = this.btnAssignment.MouseBack;
        }

        private void btnAssignmentReference_Click(object sender, EventArgs e)
        {
            if (_selectedButton == btnAssignmentReference)
            {
                return;
            }
            VideoID = 23;

            LoadUrl(Url_Help);

            ChangeMenuBar(this.btnAssignmentReference);
            this.btnAssignment.BackgroundImage = this.btnAssignment.MouseBack;
        }


        private void InitBtnBack()
        {
            this.btnRegister.MouseHover += new EventHandler(btnMouseHover);
            this.btnRegister.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnScan.MouseHover += new EventHandler(btnMouseHover);
            this.btnScan.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnExam.MouseHover += new EventHandler(btnMouseHover);
            this.btnExam.MouseLeave += new EventHandler(btnMouseLeave);
                        
            this.btnResource.MouseHover += new EventHandler(btnMouseHover);
            this.btnResource.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnAssignmentDeply.MouseHover += new EventHandler(btnMouseHover);
            this.btnAssignmentDeply.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnAssignmentCorrent.MouseHover += new EventHandler(btnMouseHover);
            this.btnAssignmentCorrent.MouseLeave += new EventHandler(btnMouseLeave);

            this.btnAssignmentReference.MouseHover += new EventHandler(btnMouseHover);
            this.btnAssignmentReference.MouseLeave += new EventHandler(btnMouseLeave);

        }

        /// <summary>
        /// Shows MouseBack on hover even for the selected button; btnMouseLeave then restores
        /// DownBack for the selected one and NormlBack for the rest.
        /// </summary>
        private void btnMouseHover(object sender, EventArgs e)
        {
            (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).MouseBack;
        }

        private void btnMouseLeave(object sender, EventArgs e)
        {
            if (_selectedButton != null && _selectedButton == (sender as CCWin.SkinControl.SkinButton))
            {
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).DownBack;
                return;
            }

            (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).NormlBack;
        }

        private void FrmHelp_Load(object sender, EventArgs e)
        {
            // Runs btnRegister_Click, which sets VideoID to 11 and creates the browser on this
            // first load.
            this.btnRegister.PerformClick();
        }
    }


}
