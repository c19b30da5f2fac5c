namespace FENVELOR.Wrong
{
    partial class FrmWrong
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWrong));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMenus = new CCWin.SkinControl.SkinPanel();
            this.btnAssignmentWrong = new CCWin.SkinControl.SkinButton();
            this.btnStudentWrong = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.pnlMenus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTop.BackgroundImage")));
            this.pnlTop.Controls.Add(this.pnlMenus);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1216, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlMenus
            // 
            this.pnlMenus.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenus.Controls.Add(this.btnAssignmentWrong);
            this.pnlMenus.Controls.Add(this.btnStudentWrong);
            this.pnlMenus.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlMenus.DownBack = null;
            this.pnlMenus.Location = new System.Drawing.Point(90, 0);
            this.pnlMenus.MouseBack = null;
            this.pnlMenus.Name = "pnlMenus";
            this.pnlMenus.NormlBack = null;
            this.pnlMenus.Size = new System.Drawing.Size(1100, 45);
            this.pnlMenus.TabIndex = 3;
            // 
            // btnAssignmentWrong
            // 
            this.btnAssignmentWrong.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignmentWrong.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAssignmentWrong.BackgroundImage")));
            this.btnAssignmentWrong.BaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentWrong.BorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentWrong.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAssignmentWrong.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAssignmentWrong.DownBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentWrong.DownBack")));
            this.btnAssignmentWrong.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentWrong.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentWrong.IsDrawBorder = false;
            this.btnAssignmentWrong.IsDrawGlass = false;
            this.btnAssignmentWrong.Location = new System.Drawing.Point(220, 0);
            this.btnAssignmentWrong.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentWrong.MouseBack")));
            this.btnAssignmentWrong.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentWrong.Name = "btnAssignmentWrong";
            this.btnAssignmentWrong.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentWrong.NormlBack")));
            this.btnAssignmentWrong.Size = new System.Drawing.Size(220, 45);
            this.btnAssignmentWrong.TabIndex = 2;
            this.btnAssignmentWrong.TabStop = false;
            this.btnAssignmentWrong.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAssignmentWrong.UseVisualStyleBackColor = false;
            this.btnAssignmentWrong.Click += new System.EventHandler(this.btnAssignmentWrong_Click);
            // 
            // btnStudentWrong
            // 
            this.btnStudentWrong.BackColor = System.Drawing.Color.Transparent;
            this.btnStudentWrong.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStudentWrong.BackgroundImage")));
            this.btnStudentWrong.BaseColor = System.Drawing.Color.Transparent;
            this.btnStudentWrong.BorderColor = System.Drawing.Color.Transparent;
            this.btnStudentWrong.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStudentWrong.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStudentWrong.DownBack = ((System.Drawing.Image)(resources.GetObject("btnStudentWrong.DownBack")));
            this.btnStudentWrong.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnStudentWrong.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnStudentWrong.IsDrawBorder = false;
            this.btnStudentWrong.IsDrawGlass = false;
            this.btnStudentWrong.Location = new System.Drawing.Point(0, 0);
            this.btnStudentWrong.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnStudentWrong.MouseBack")));
            this.btnStudentWrong.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnStudentWrong.Name = "btnStudentWrong";
            this.btnStudentWrong.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnStudentWrong.NormlBack")));
            this.btnStudentWrong.Size = new System.Drawing.Size(220, 45);
            this.btnStudentWrong.TabIndex = 1;
            this.btnStudentWrong.TabStop = false;
            this.btnStudentWrong.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStudentWrong.UseVisualStyleBackColor = false;
            this.btnStudentWrong.Click += new System.EventHandler(this.btnStudentWrong_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 45);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1216, 411);
            this.pnlMain.TabIndex = 2;
            // 
            // FrmWrong
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1216, 456);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmWrong";
            this.Load += new System.EventHandler(this.FrmWrong_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlMenus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private CCWin.SkinControl.SkinPanel pnlMenus;
        private CCWin.SkinControl.SkinButton btnStudentWrong;
        private System.Windows.Forms.Panel pnlMain;
        private CCWin.SkinControl.SkinButton btnAssignmentWrong;
    }
}
