namespace FENVELOR.SelfCenter
{
    partial class FrmHelp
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHelp));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.btnAssignmentReference = new CCWin.SkinControl.SkinButton();
            this.btnAssignmentCorrent = new CCWin.SkinControl.SkinButton();
            this.btnAssignmentDeply = new CCWin.SkinControl.SkinButton();
            this.btnAssignment = new CCWin.SkinControl.SkinButton();
            this.btnResource = new CCWin.SkinControl.SkinButton();
            this.btnExam = new CCWin.SkinControl.SkinButton();
            this.btnScan = new CCWin.SkinControl.SkinButton();
            this.btnRegister = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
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
            this.pnlTop.Size = new System.Drawing.Size(964, 99);
            this.pnlTop.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(20, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(164, 99);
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
            this.picLeft.Size = new System.Drawing.Size(20, 99);
            this.picLeft.TabIndex = 5;
            this.picLeft.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.Controls.Add(this.btnAssignmentReference);
            this.pnlLeft.Controls.Add(this.btnAssignmentCorrent);
            this.pnlLeft.Controls.Add(this.btnAssignmentDeply);
            this.pnlLeft.Controls.Add(this.btnAssignment);
            this.pnlLeft.Controls.Add(this.btnResource);
            this.pnlLeft.Controls.Add(this.btnExam);
            this.pnlLeft.Controls.Add(this.btnScan);
            this.pnlLeft.Controls.Add(this.btnRegister);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 99);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(222, 433);
            this.pnlLeft.TabIndex = 6;
            // 
            // btnAssignmentReference
            // 
            this.btnAssignmentReference.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAssignmentReference.BackgroundImage")));
            this.btnAssignmentReference.BaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.BorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAssignmentReference.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAssignmentReference.DownBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentReference.DownBack")));
            this.btnAssignmentReference.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.IsDrawBorder = false;
            this.btnAssignmentReference.IsDrawGlass = false;
            this.btnAssignmentReference.Location = new System.Drawing.Point(0, 350);
            this.btnAssignmentReference.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentReference.MouseBack")));
            this.btnAssignmentReference.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.Name = "btnAssignmentReference";
            this.btnAssignmentReference.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentReference.NormlBack")));
            this.btnAssignmentReference.Size = new System.Drawing.Size(222, 50);
            this.btnAssignmentReference.TabIndex = 36;
            this.btnAssignmentReference.UseVisualStyleBackColor = false;
            this.btnAssignmentReference.Click += new System.EventHandler(this.btnAssignmentReference_Click);
            // 
            // btnAssignmentCorrent
            // 
            this.btnAssignmentCorrent.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAssignmentCorrent.BackgroundImage")));
            this.btnAssignmentCorrent.BaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.BorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAssignmentCorrent.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAssignmentCorrent.DownBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentCorrent.DownBack")));
            this.btnAssignmentCorrent.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.IsDrawBorder = false;
            this.btnAssignmentCorrent.IsDrawGlass = false;
            this.btnAssignmentCorrent.Location = new System.Drawing.Point(0, 300);
            this.btnAssignmentCorrent.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentCorrent.MouseBack")));
            this.btnAssignmentCorrent.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.Name = "btnAssignmentCorrent";
            this.btnAssignmentCorrent.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentCorrent.NormlBack")));
            this.btnAssignmentCorrent.Size = new System.Drawing.Size(222, 50);
            this.btnAssignmentCorrent.TabIndex = 31;
            this.btnAssignmentCorrent.UseVisualStyleBackColor = false;
            this.btnAssignmentCorrent.Click += new System.EventHandler(this.btnAssignmentCorrent_Click);
            // 
            // btnAssignmentDeply
            // 
            this.btnAssignmentDeply.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAssignmentDeply.BackgroundImage")));
            this.btnAssignmentDeply.BaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.BorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAssignmentDeply.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAssignmentDeply.DownBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentDeply.DownBack")));
            this.btnAssignmentDeply.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.IsDrawBorder = false;
            this.btnAssignmentDeply.IsDrawGlass = false;
            this.btnAssignmentDeply.Location = new System.Drawing.Point(0, 250);
            this.btnAssignmentDeply.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.btnAssignmentDeply.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentDeply.MouseBack")));
            this.btnAssignmentDeply.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.Name = "btnAssignmentDeply";
            this.btnAssignmentDeply.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentDeply.NormlBack")));
            this.btnAssignmentDeply.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAssignmentDeply.Size = new System.Drawing.Size(222, 50);
            this.btnAssignmentDeply.TabIndex = 30;
            this.btnAssignmentDeply.UseVisualStyleBackColor = false;
            this.btnAssignmentDeply.Click += new System.EventHandler(this.btnAssignmentDeply_Click);
            // 
            // btnAssignment
            // 
            this.btnAssignment.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAssignment.BackgroundImage")));
            this.btnAssignment.BaseColor = System.Drawing.Color.Transparent;
            this.btnAssignment.BorderColor = System.Drawing.Color.Transparent;
            this.btnAssignment.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAssignment.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAssignment.DownBack = ((System.Drawing.Image)(resources.GetObject("btnAssignment.DownBack")));
            this.btnAssignment.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignment.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnAssignment.IsDrawBorder = false;
            this.btnAssignment.IsDrawGlass = false;
            this.btnAssignment.Location = new System.Drawing.Point(0, 200);
            this.btnAssignment.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignment.MouseBack")));
            this.btnAssignment.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignment.Name = "btnAssignment";
            this.btnAssignment.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignment.NormlBack")));
            this.btnAssignment.Size = new System.Drawing.Size(222, 50);
            this.btnAssignment.TabIndex = 29;
            this.btnAssignment.UseVisualStyleBackColor = false;
            // 
            // btnResource
            // 
            this.btnResource.BackColor = System.Drawing.Color.Transparent;
            this.btnResource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResource.BackgroundImage")));
            this.btnResource.BaseColor = System.Drawing.Color.Transparent;
            this.btnResource.BorderColor = System.Drawing.Color.Transparent;
            this.btnResource.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnResource.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnResource.DownBack = ((System.Drawing.Image)(resources.GetObject("btnResource.DownBack")));
            this.btnResource.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnResource.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnResource.IsDrawBorder = false;
            this.btnResource.IsDrawGlass = false;
            this.btnResource.Location = new System.Drawing.Point(0, 150);
            this.btnResource.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnResource.MouseBack")));
            this.btnResource.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnResource.Name = "btnResource";
            this.btnResource.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnResource.NormlBack")));
            this.btnResource.Size = new System.Drawing.Size(222, 50);
            this.btnResource.TabIndex = 28;
            this.btnResource.UseVisualStyleBackColor = false;
            this.btnResource.Click += new System.EventHandler(this.btnResource_Click);
            // 
            // btnExam
            // 
            this.btnExam.BackColor = System.Drawing.Color.Transparent;
            this.btnExam.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExam.BackgroundImage")));
            this.btnExam.BaseColor = System.Drawing.Color.Transparent;
            this.btnExam.BorderColor = System.Drawing.Color.Transparent;
            this.btnExam.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExam.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExam.DownBack = ((System.Drawing.Image)(resources.GetObject("btnExam.DownBack")));
            this.btnExam.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnExam.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnExam.IsDrawBorder = false;
            this.btnExam.IsDrawGlass = false;
            this.btnExam.Location = new System.Drawing.Point(0, 100);
            this.btnExam.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnExam.MouseBack")));
            this.btnExam.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnExam.Name = "btnExam";
            this.btnExam.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnExam.NormlBack")));
            this.btnExam.Size = new System.Drawing.Size(222, 50);
            this.btnExam.TabIndex = 26;
            this.btnExam.UseVisualStyleBackColor = false;
            this.btnExam.Click += new System.EventHandler(this.btnExam_Click);
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.Transparent;
            this.btnScan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScan.BackgroundImage")));
            this.btnScan.BaseColor = System.Drawing.Color.Transparent;
            this.btnScan.BorderColor = System.Drawing.Color.Transparent;
            this.btnScan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnScan.DownBack = ((System.Drawing.Image)(resources.GetObject("btnScan.DownBack")));
            this.btnScan.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnScan.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnScan.IsDrawBorder = false;
            this.btnScan.IsDrawGlass = false;
            this.btnScan.Location = new System.Drawing.Point(0, 50);
            this.btnScan.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnScan.MouseBack")));
            this.btnScan.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnScan.Name = "btnScan";
            this.btnScan.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnScan.NormlBack")));
            this.btnScan.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnScan.Size = new System.Drawing.Size(222, 50);
            this.btnScan.TabIndex = 21;
            this.btnScan.UseVisualStyleBackColor = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.BackgroundImage")));
            this.btnRegister.BaseColor = System.Drawing.Color.Transparent;
            this.btnRegister.BorderColor = System.Drawing.Color.Transparent;
            this.btnRegister.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRegister.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRegister.DownBack = ((System.Drawing.Image)(resources.GetObject("btnRegister.DownBack")));
            this.btnRegister.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnRegister.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnRegister.IsDrawBorder = false;
            this.btnRegister.IsDrawGlass = false;
            this.btnRegister.Location = new System.Drawing.Point(0, 0);
            this.btnRegister.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnRegister.MouseBack")));
            this.btnRegister.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnRegister.NormlBack")));
            this.btnRegister.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnRegister.Size = new System.Drawing.Size(222, 50);
            this.btnRegister.TabIndex = 35;
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(222, 99);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(742, 433);
            this.pnlMain.TabIndex = 8;
            // 
            // FrmHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(964, 532);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmHelp";
            this.Load += new System.EventHandler(this.FrmHelp_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlLeft;
        public CCWin.SkinControl.SkinButton btnExam;
        public CCWin.SkinControl.SkinButton btnScan;
        private System.Windows.Forms.Panel pnlMain;
        private CCWin.SkinControl.SkinButton btnResource;
        private CCWin.SkinControl.SkinButton btnAssignment;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picLeft;
        private CCWin.SkinControl.SkinButton btnAssignmentCorrent;
        private CCWin.SkinControl.SkinButton btnAssignmentDeply;
        public CCWin.SkinControl.SkinButton btnRegister;
        private CCWin.SkinControl.SkinButton btnAssignmentReference;
    }
}
