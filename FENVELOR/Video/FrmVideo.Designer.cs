namespace FENVELOR.Video
{
    partial class FrmVideo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVideo));
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.lblTimer = new System.Windows.Forms.Label();
            this.btnPause = new CCWin.SkinControl.SkinButton();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.pnlWait = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.tmrTimer = new System.Windows.Forms.Timer(this.components);
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            this.pnlCenter.SuspendLayout();
            this.pnlTool.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.Controls.Add(this.pnlTool);
            this.pnlCenter.Controls.Add(this.pnlVideo);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(964, 532);
            this.pnlCenter.TabIndex = 8;
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.lblTimer);
            this.pnlTool.Controls.Add(this.btnPause);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTool.Location = new System.Drawing.Point(0, 482);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(964, 50);
            this.pnlTool.TabIndex = 1;
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.Location = new System.Drawing.Point(67, 18);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(119, 12);
            this.lblTimer.TabIndex = 3;
            this.lblTimer.Text = "00:00:00 / 00:00:00";
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPause.BackgroundImage")));
            this.btnPause.BaseColor = System.Drawing.Color.Transparent;
            this.btnPause.BorderColor = System.Drawing.Color.Transparent;
            this.btnPause.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPause.DownBack = ((System.Drawing.Image)(resources.GetObject("btnPause.DownBack")));
            this.btnPause.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnPause.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnPause.IsDrawBorder = false;
            this.btnPause.IsDrawGlass = false;
            this.btnPause.Location = new System.Drawing.Point(18, 8);
            this.btnPause.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnPause.MouseBack")));
            this.btnPause.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnPause.Name = "btnPause";
            this.btnPause.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnPause.NormlBack")));
            this.btnPause.Size = new System.Drawing.Size(32, 32);
            this.btnPause.TabIndex = 1;
            this.btnPause.TabStop = false;
            this.btnPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = System.Drawing.Color.Transparent;
            this.pnlVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlVideo.Controls.Add(this.pnlWait);
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(964, 532);
            this.pnlVideo.TabIndex = 0;
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.label1);
            this.pnlWait.Controls.Add(this.picVideo);
            this.pnlWait.Location = new System.Drawing.Point(359, 150);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(200, 250);
            this.pnlWait.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 50);
            this.label1.TabIndex = 1;
            this.label1.Text = "视频加载中，再稍候...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picVideo
            // 
            this.picVideo.Dock = System.Windows.Forms.DockStyle.Top;
            this.picVideo.Image = ((System.Drawing.Image)(resources.GetObject("picVideo.Image")));
            this.picVideo.Location = new System.Drawing.Point(0, 0);
            this.picVideo.Name = "picVideo";
            this.picVideo.Size = new System.Drawing.Size(200, 200);
            this.picVideo.TabIndex = 0;
            this.picVideo.TabStop = false;
            // 
            // tmr
            // 
            this.tmr.Interval = 500;
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // tmrTimer
            // 
            this.tmrTimer.Interval = 500;
            this.tmrTimer.Tick += new System.EventHandler(this.tmrTimer_Tick);
            // 
            // tmrEnd
            // 
            this.tmrEnd.Interval = 1000;
            this.tmrEnd.Tick += new System.EventHandler(this.tmrEnd_Tick);
            // 
            // FrmVideo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(964, 532);
            this.Controls.Add(this.pnlCenter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频播放";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmVideo_FormClosed);
            this.Shown += new System.EventHandler(this.FrmVideo_Shown);
            this.pnlCenter.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.pnlVideo.ResumeLayout(false);
            this.pnlWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Panel pnlVideo;
        private CCWin.SkinControl.SkinButton btnPause;
        private System.Windows.Forms.Timer tmr;
        private System.Windows.Forms.Panel pnlWait;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picVideo;
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.Timer tmrTimer;
        private System.Windows.Forms.Timer tmrEnd;
    }
}
