using CefSharp;
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Utility;

namespace FENVELOR.Assignment
{
    /// <summary>
    /// 作业解析
    /// </summary>
    public class FrmAssignmentStat : Form
    {
        private ChromiumWebBrowser web;
        private Panel pnlMain;
        public JSInteractionObj mInteraction;

        public string mAssignmentID;
        public string mAssignmentName;
        /// <summary>
        /// 2历史，3归档
        /// </summary>
        public string mAssignmentType;

        public FrmAssignmentStat()
        {
            this.pnlMain = new Panel { Dock = DockStyle.Fill };
            this.Controls.Add(this.pnlMain);
            this.Text = "作业解析";
            this.Load += new EventHandler(FrmAssignmentStat_Load);
        }

        private void FrmAssignmentStat_Load(object sender, EventArgs e)
        {
            web = new ChromiumWebBrowser(SchemeHandler.SchemeUrl.Url_assignment_stat)
            {
                Dock = DockStyle.Fill,
                Parent = this.pnlMain,
                BackColor = Color.White
            };
            mInteraction = new JSInteractionObj();
            mInteraction.SetOwner(this);
            mInteraction.SetChromeBrowser(web);
            web.RegisterJsObject("dxweb", mInteraction);
            web.MenuHandler = new MenuHandler();
        }

        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmAssignmentStat m_Owner { get; set; }

            public void SetOwner(FrmAssignmentStat f)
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

            public string dxGetAssignmentType()
            {
                return m_Owner.mAssignmentType;
            }
        }
    }
}
