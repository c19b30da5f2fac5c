namespace FENVELOR.SelfCenter
{
    partial class FrmSelfCenter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelfCenter));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlClass = new System.Windows.Forms.Panel();
            this.btnStudent = new CCWin.SkinControl.SkinButton();
            this.btnTeacher = new CCWin.SkinControl.SkinButton();
            this.btnClass = new CCWin.SkinControl.SkinButton();
            this.btnChangeSchool = new CCWin.SkinControl.SkinButton();
            this.btnScoreSet = new CCWin.SkinControl.SkinButton();
            this.btnPassword = new CCWin.SkinControl.SkinButton();
            this.btnInfo = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTop.BackgroundImage")));
            this.pnlTop.Controls.Add(this.pictureBox1);
            this.pnlTop.Controls.Add(this.picLeft);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(964, 58);
            this.pnlTop.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(20, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(145, 58);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // picLeft
            // 
            this.picLeft.BackColor = System.Drawing.Color.Transparent;
            this.picLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLeft.Location = new System.Drawing.Point(0, 0);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(20, 58);
            this.picLeft.TabIndex = 5;
            this.picLeft.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.Controls.Add(this.pnlClass);
            this.pnlLeft.Controls.Add(this.btnClass);
            this.pnlLeft.Controls.Add(this.btnChangeSchool);
            this.pnlLeft.Controls.Add(this.btnScoreSet);
            this.pnlLeft.Controls.Add(this.btnPassword);
            this.pnlLeft.Controls.Add(this.btnInfo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 58);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(222, 474);
            this.pnlLeft.TabIndex = 6;
            // 
            // pnlClass
            // 
            this.pnlClass.Controls.Add(this.btnStudent);
            this.pnlClass.Controls.Add(this.btnTeacher);
            this.pnlClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClass.Location = new System.Drawing.Point(0, 250);
            this.pnlClass.Name = "pnlClass";
            this.pnlClass.Size = new System.Drawing.Size(222, 100);
            this.pnlClass.TabIndex = 44;
            // 
            // btnStudent
            // 
            this.btnStudent.BackColor = System.Drawing.Color.Transparent;
            this.btnStudent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStudent.BackgroundImage")));
            this.btnStudent.BaseColor = System.Drawing.Color.Transparent;
            this.btnStudent.BorderColor = System.Drawing.Color.Transparent;
            this.btnStudent.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStudent.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStudent.DownBack = ((System.Drawing.Image)(resources.GetObject("btnStudent.DownBack")));
            this.btnStudent.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnStudent.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnStudent.IsDrawBorder = false;
            this.btnStudent.IsDrawGlass = false;
            this.btnStudent.Location = new System.Drawing.Point(0, 50);
            this.btnStudent.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnStudent.MouseBack")));
            this.btnStudent.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnStudent.Name = "btnStudent";
            this.btnStudent.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnStudent.NormlBack")));
            this.btnStudent.Size = new System.Drawing.Size(222, 50);
            this.btnStudent.TabIndex = 45;
            this.btnStudent.UseVisualStyleBackColor = false;
            this.btnStudent.Click += new System.EventHandler(this.btnStudent_Click);
            // 
            // btnTeacher
            // 
            this.btnTeacher.BackColor = System.Drawing.Color.Transparent;
            this.btnTeacher.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTeacher.BackgroundImage")));
            this.btnTeacher.BaseColor = System.Drawing.Color.Transparent;
            this.btnTeacher.BorderColor = System.Drawing.Color.Transparent;
            this.btnTeacher.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTeacher.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTeacher.DownBack = ((System.Drawing.Image)(resources.GetObject("btnTeacher.DownBack")));
            this.btnTeacher.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnTeacher.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnTeacher.IsDrawBorder = false;
            this.btnTeacher.IsDrawGlass = false;
            this.btnTeacher.Location = new System.Drawing.Point(0, 0);
            this.btnTeacher.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnTeacher.MouseBack")));
            this.btnTeacher.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnTeacher.Name = "btnTeacher";
            this.btnTeacher.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnTeacher.NormlBack")));
            this.btnTeacher.Size = new System.Drawing.Size(222, 50);
            this.btnTeacher.TabIndex = 44;
            this.btnTeacher.UseVisualStyleBackColor = false;
            this.btnTeacher.Click += new System.EventHandler(this.btnTeacher_Click);
            // 
            // btnClass
            // 
            this.btnClass.BackColor = System.Drawing.Color.Transparent;
            this.btnClass.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClass.BackgroundImage")));
            this.btnClass.BaseColor = System.Drawing.Color.Transparent;
            this.btnClass.BorderColor = System.Drawing.Color.Transparent;
            this.btnClass.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnClass.DownBack = ((System.Drawing.Image)(resources.GetObject("btnClass.DownBack")));
            this.btnClass.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnClass.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnClass.IsDrawBorder = false;
            this.btnClass.IsDrawGlass = false;
            this.btnClass.Location = new System.Drawing.Point(0, 200);
            this.btnClass.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnClass.MouseBack")));
            this.btnClass.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnClass.Name = "btnClass";
            this.btnClass.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnClass.NormlBack")));
            this.btnClass.Size = new System.Drawing.Size(222, 50);
            this.btnClass.TabIndex = 41;
            this.btnClass.UseVisualStyleBackColor = false;
            this.btnClass.Click += new System.EventHandler(this.btnClass_Click);
            // 
            // btnChangeSchool
            // 
            this.btnChangeSchool.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeSchool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeSchool.BackgroundImage")));
            this.btnChangeSchool.BaseColor = System.Drawing.Color.Transparent;
            this.btnChangeSchool.BorderColor = System.Drawing.Color.Transparent;
            this.btnChangeSchool.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnChangeSchool.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChangeSchool.DownBack = ((System.Drawing.Image)(resources.GetObject("btnChangeSchool.DownBack")));
            this.btnChangeSchool.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnChangeSchool.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnChangeSchool.IsDrawBorder = false;
            this.btnChangeSchool.IsDrawGlass = false;
            this.btnChangeSchool.Location = new System.Drawing.Point(0, 150);
            this.btnChangeSchool.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnChangeSchool.MouseBack")));
            this.btnChangeSchool.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnChangeSchool.Name = "btnChangeSchool";
            this.btnChangeSchool.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnChangeSchool.NormlBack")));
            this.btnChangeSchool.Size = new System.Drawing.Size(222, 50);
            this.btnChangeSchool.TabIndex = 45;
            this.btnChangeSchool.UseVisualStyleBackColor = false;
            this.btnChangeSchool.Click += new System.EventHandler(this.btnChangeSchool_Click);
            // 
            // btnScoreSet
            // 
            this.btnScoreSet.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScoreSet.BackgroundImage")));
            this.btnScoreSet.BaseColor = System.Drawing.Color.Transparent;
            this.btnScoreSet.BorderColor = System.Drawing.Color.Transparent;
            this.btnScoreSet.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScoreSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnScoreSet.DownBack = ((System.Drawing.Image)(resources.GetObject("btnScoreSet.DownBack")));
            this.btnScoreSet.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnScoreSet.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnScoreSet.IsDrawBorder = false;
            this.btnScoreSet.IsDrawGlass = false;
            this.btnScoreSet.Location = new System.Drawing.Point(0, 100);
            this.btnScoreSet.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnScoreSet.MouseBack")));
            this.btnScoreSet.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnScoreSet.Name = "btnScoreSet";
            this.btnScoreSet.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnScoreSet.NormlBack")));
            this.btnScoreSet.Size = new System.Drawing.Size(222, 50);
            this.btnScoreSet.TabIndex = 40;
            this.btnScoreSet.UseVisualStyleBackColor = false;
            this.btnScoreSet.Click += new System.EventHandler(this.btnScoreset_Click);
            // 
            // btnPassword
            // 
            this.btnPassword.BackColor = System.Drawing.Color.Transparent;
            this.btnPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPassword.BackgroundImage")));
            this.btnPassword.BaseColor = System.Drawing.Color.Transparent;
            this.btnPassword.BorderColor = System.Drawing.Color.Transparent;
            this.btnPassword.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPassword.DownBack = ((System.Drawing.Image)(resources.GetObject("btnPassword.DownBack")));
            this.btnPassword.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnPassword.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnPassword.IsDrawBorder = false;
            this.btnPassword.IsDrawGlass = false;
            this.btnPassword.Location = new System.Drawing.Point(0, 50);
            this.btnPassword.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.btnPassword.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnPassword.MouseBack")));
            this.btnPassword.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnPassword.NormlBack")));
            this.btnPassword.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnPassword.Size = new System.Drawing.Size(222, 50);
            this.btnPassword.TabIndex = 39;
            this.btnPassword.UseVisualStyleBackColor = false;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
            this.btnInfo.BaseColor = System.Drawing.Color.Transparent;
            this.btnInfo.BorderColor = System.Drawing.Color.Transparent;
            this.btnInfo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnInfo.DownBack = ((System.Drawing.Image)(resources.GetObject("btnInfo.DownBack")));
            this.btnInfo.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnInfo.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnInfo.IsDrawBorder = false;
            this.btnInfo.IsDrawGlass = false;
            this.btnInfo.Location = new System.Drawing.Point(0, 0);
            this.btnInfo.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnInfo.MouseBack")));
            this.btnInfo.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnInfo.NormlBack")));
            this.btnInfo.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnInfo.Size = new System.Drawing.Size(222, 50);
            this.btnInfo.TabIndex = 21;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(222, 58);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(742, 474);
            this.pnlMain.TabIndex = 8;
            // 
            // FrmSelfCenter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(964, 532);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSelfCenter";
            this.Load += new System.EventHandler(this.FrmSelfCenter_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlClass.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlLeft;
        public CCWin.SkinControl.SkinButton btnInfo;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picLeft;
        private CCWin.SkinControl.SkinButton btnPassword;
        public CCWin.SkinControl.SkinButton btnClass;
        public CCWin.SkinControl.SkinButton btnScoreSet;
        private System.Windows.Forms.Panel pnlClass;
        private CCWin.SkinControl.SkinButton btnStudent;
        private CCWin.SkinControl.SkinButton btnTeacher;
        public CCWin.SkinControl.SkinButton btnChangeSchool;
    }
}
