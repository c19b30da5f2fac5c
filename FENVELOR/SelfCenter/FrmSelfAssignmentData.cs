/*
 * Shows the class's assignment-data web page in an embedded Chromium browser and lets that page
 * call back into the client. The caller sets ClassId and ClassName, and the Load handler then puts
 * ClassName in the title and opens the page. JSInteractionObj is bound into the page as "dxweb".
 * Through it the page reads and replaces the shared user token, gets stage, subject, textbook and
 * teacher data as JSON, asks for the class id, and closes the form.
 */
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Utility;

namespace FENVELOR.SelfCenter
{
    /// <summary>
    /// 自主备课:我的资料(作业数据)
    /// 为了方便，此模块直接用chromewebview控件
    /// </summary>
    public class FrmSelfAssignmentData : Form
    {
        /// <summary>
        /// Parameterless delegate so that doFinish can be queued onto the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void JsToFormParamCallBack();
        /// <summary>
        /// Read back by the page through dxGetClassId, so it must be set before the form is shown.
        /// </summary>
        public String ClassId { get; set; }
        public String ClassName { get; set; }

        public FrmSelfAssignmentData()
        {
            InitializeComponent();
        }

        private ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMain;

        /// <summary>
        /// Static, so the address is read once for the type, not per form.
        /// </summary>
        private static String Url_AssignmentData = SchemeHandler.SchemeUrl.Url_usercenter_myclass_workdate;

        private void LoadUrl(string url)
        {
            // The first call creates the browser and its bound object, and the constructor's url
            // starts the load; later calls reuse that browser and only navigate.
            if (web == null)
            {
                web = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill, BackColor = Color.White };
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                // The object is registered while the browser is still unparented, so the binding
                // exists before the page is shown.
                web.RegisterJsObject("dxweb", mInteraction, true);
                web.Parent = pnlMain;
                web.MenuHandler = new MenuHandler();
            }
            else
            {
                web.Load(url);
            }
        }

        private void FrmSelfAssignmentData_Move(object sender, EventArgs e)
        {
        }

        private void FrmSelfAssignmentData_Load(object sender, EventArgs e)
        {
            // ClassName is null if the caller never set it, and the title is then just the suffix.
            this.Text = this.ClassName + "作业数据";
            LoadUrl(FrmSelfAssignmentData.Url_AssignmentData);
        }

        /// <summary>
        /// 客户端执行完成操作-主动调用
        /// </summary>
        private void doFinish()
        {
            // The page calls dxFinish on a CefSharp thread, not the UI thread, so the call is
            // passed to the UI thread with BeginInvoke before Close runs. BeginInvoke returns at
            // once, so the browser thread is not held while Close disposes the browser.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack backcall = new JsToFormParamCallBack(doFinish);
                this.BeginInvoke(backcall);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// 获取客户端用户当前选中班级ID
        /// </summary>
        /// <returns></returns>
        private String doGetClassId()
        {
            return this.ClassId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelfAssignmentData));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1047, 424);
            this.pnlMain.TabIndex = 17;
            // 
            // FrmSelfAssignmentData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 424);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelfAssignmentData";
            this.Text = "作业数据";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSelfAssignmentData_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every public member without JavascriptIgnore can be called from the page's script.
        /// </summary>
        public class JSInteractionObj
        {
            /// <summary>
            /// Keeps the browser reference out of what the page can see.
            /// </summary>
            [JavascriptIgnore]
            public CefSharp.WinForms.ChromiumWebBrowser m_chromeBrowser { get; set; }

            public FrmSelfAssignmentData m_Owner { get; set; }
            public void SetOwner(FrmSelfAssignmentData f)
            {
                m_Owner = f;
            }

            [JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                m_chromeBrowser = b;
            }

            #region  Interface
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }
            /// <summary>
            /// The page's value replaces the process-wide token that dxGetNewToken and other users
            /// of Global read.
            /// </summary>
            public void dxSetNewToken(String data)
            {
                Global.UserToken = data;
            }

            public String getLearningStageSubject()
            {
                return DBHelper.Instance.JsonStageSubjectAll();
            }
            public String getTextBooks(int stageSubjectID, int versionID)
            {
                // The area comes from the logged-in teacher, while stage-subject and version come
                // from the page.
                return DBHelper.Instance.JsonMTBookFull(Global.currentTeacher.Teacher.AreaID, stageSubjectID, versionID);
            }

            public String GetTeacherInfo()
            {
                return JsonConvert.SerializeObject(Global.currentTeacher.Teacher);
            }

            public String dxGetClassId()
            {
                // m_Owner is set in LoadUrl before the page loads, so the call reaches this form's
                // ClassId.
                return this.m_Owner.doGetClassId();
            }
            public void dxFinish()
            {
                this.m_Owner.doFinish();
            }
            #endregion
        }
    }
}
