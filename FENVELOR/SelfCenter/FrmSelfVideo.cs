/*
 * A borderless window plays help videos. It pairs a navigation column with an embedded Chromium
 * page and a native media player. Each topic button sets VideoID, loads the same help page into
 * pnlMain and starts tmrPlay. On its next tick tmrPlay calls PlayVideo, which maps VideoID to a
 * URL and plays it inside pnlVideo. The output volume is saved and muted at construction, and the
 * first video is loaded paused. The volume is restored on a later play, a pause-button click or
 * window close. tmrTimer refreshes the position label and tmrEnd watches for the end of playback;
 * the page reads the topic and a shared token through the object registered as "dxweb".
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using BRIRAZO.Utility;
using CefSharp.WinForms;
using CefSharp;
using System.Collections.Generic;
using FENVELOR.Utility;
using System.Threading;

namespace FENVELOR.SelfCenter
{
    /// <summary>
    /// Shown handling drives the start: FrmSelfVideo_Shown enables tmrDelay, whose tick clicks
    /// btnFirst, so topic 10 is selected without user input.
    /// </summary>
    public class FrmSelfVideo : Form
    {

        #region 影音

        /// <summary>
        /// Created lazily by the first LoadUrl call; later topics reuse it and only navigate.
        /// </summary>
        private ChromiumWebBrowser web;
        /// <summary>
        /// Exposed to page script under the name "dxweb"; it holds a reference back to this form so
        /// script can read VideoID.
        /// </summary>
        public JSInteractionObj mInteraction;

        /// <summary>
        /// Starts at 0, which GetVideoUrl maps to an empty URL; each topic handler sets it before
        /// LoadUrl, so the page never sees 0.
        /// </summary>
        private int VideoID { get; set; }

        // winmm's waveOut volume is Windows-only: under Mono the program's output volume is the
        // volume of its libvlc players (MediaPlayer.Volume, same format).
        public static Int64 waveOutSetVolume(UInt32 deviceID, UInt32 Volume)
        {
            MediaPlayer.Volume = Volume;
            return 0;
        }

        /// <summary>
        /// Always returns 0; the out value is whatever MediaPlayer.Volume currently holds.
        /// </summary>
        public static Int64 waveOutGetVolume(UInt32 deviceID, out UInt32 Volume)
        {
            Volume = MediaPlayer.Volume;
            return 0;
        }

        /// <summary>
        /// The topic button whose DownBack image is shown; handlers compare against it to ignore
        /// repeat clicks, and btnMouseLeave uses it to pick the image to restore.
        /// </summary>
        private CCWin.SkinControl.SkinButton _selectedButton;

        /// <summary>
        /// Both handles stay IntPtr.Zero until the first PlayVideo creates them; StopVideo,
        /// PausePlay and FormClosed test vlcPlayer against zero before stopping.
        /// </summary>
        private IntPtr vlcInstance;
        private IntPtr vlcPlayer;

        private List<string> tmpAzureFile = new List<string>();
        /// <summary>
        /// Last URL passed to the player, reused by btnPause_Click to replay a finished video.
        /// </summary>
        private string videoFile = string.Empty;
        /// <summary>
        /// Formatted total length, computed once per PlayVideo and appended by every tmrTimer tick.
        /// </summary>
        private string videoDuration = "";

        //停止状态
        private bool playend = false;
        /// <summary>
        /// True from construction until the first PlayVideo has auto-paused; while true, neither
        /// PlayVideo nor btnPause_Click restores the volume.
        /// </summary>
        private bool firstPlay;

        /// <summary>
        /// Set once the saved volume has been restored and never cleared, so the restore runs at
        /// most once per window; FrmSelfVideo_FormClosed restores only if it is still false.
        /// </summary>
        private bool reVolume = false;
        /// <summary>
        /// Output volume read at construction, before muting.
        /// </summary>
        private UInt32 volume;

        /// <summary>
        /// Every topic loads this same page; topics differ only by VideoID, which the page reads
        /// through dxGetVideoID.
        /// </summary>
        private static string Url_Help = "jalrolin://cefsharp/usercenter_help.html";

        public FrmSelfVideo()
        {
            // Must run first: InitBtnBack subscribes to button events and would fail on controls
            // that do not exist yet.
            InitializeComponent();

            InitVolume();
            InitBtnBack();
        }

        private void InitVolume()
        {
            //获取第一次视频播放的时候要静音
            firstPlay = true;
            // Saves the current volume into the field, then mutes, so the first video starts
            // silent. Trace: a volume of 80 is saved, the output is set to 0, and 80 is written
            // back on the first later play or on close.
            waveOutGetVolume(0, out volume);
            waveOutSetVolume(0, 0);
        }

        public void ParentForm_eventMoveForm()
        {
            // Reads web without a null check, so it relies on LoadUrl having already created the
            // browser; each call makes the browser one pixel shorter.
            web.Size = new System.Drawing.Size(web.Width, web.Height - 1);
        }

        private void LoadUrl(string url)
        {
            // First call builds the browser with the URL already set, registers "dxweb" before the
            // browser is parented and used, and sets a custom context menu handler; later calls
            // only navigate.
            if (web == null)
            {
                web = new ChromiumWebBrowser(url)
                {
                    Dock = DockStyle.Fill,
                    BackColor = Color.White
                };

                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);

                web.RegisterJsObject("dxweb", mInteraction);
                web.Parent = pnlMain;

                web.MenuHandler = new Utility.MenuHandler();
            }
            else
            {
                // Enabling tmrPlay instead of calling PlayVideo directly lets the click handler
                // finish, including its ChangeMenuBar call, before playback starts about 50 ms
                // later.
                web.Load(url);
            }
            //视频播放
            tmrPlay.Enabled = true;
        }

        /// <summary>   
        /// 播放
        /// </summary>   
        private void PlayVideo()
        {
            // Restores the saved volume on any play after the first. On the first play firstPlay
            // is still true, so the player stays muted.
            if (!firstPlay && !reVolume)
            {
                reVolume = true;
                waveOutSetVolume(0, volume);
            }

            // Every exception in URL lookup, native calls or formatting is swallowed, leaving the
            // button image and timers as they were.
            try
            {
                var url = GetVideoUrl();
                // An unknown VideoID yields an empty URL, and nothing is played or stopped.
                if (url == "")
                    return;
                videoFile = url;
                playend = false;
                // The first topic makes the instance and player bound to pnlVideo, and every
                // later topic plays on them. The old stream is stopped first so two streams never
                // play at once.
                if (vlcPlayer != IntPtr.Zero)
                    MediaPlayer.MediaPlayer_Stop(vlcPlayer);
                else
                {
                    //开启显示媒体的实例
                    vlcInstance = MediaPlayer.Create_Media_Instance();
                    //创建媒体播放器
                    vlcPlayer = MediaPlayer.Create_MediaPlayer(vlcInstance, pnlVideo.Handle);
                }

                //播放网络资源
                MediaPlayer.NetWork_Media_Play(vlcInstance, vlcPlayer, url);

                // The duration is read right after playback is requested, and whatever value the
                // player reports at that moment becomes the fixed total shown in the label.
                long dur = MediaPlayer.GetMediaDuration(vlcPlayer);
                videoDuration = IDHelper.DurationToHMS(dur);

                // On the first play, PerformClick runs btnPause_Click while firstPlay is still
                // true, so that handler pauses without restoring volume. Only afterwards is
                // firstPlay cleared, so the first video waits paused and muted for the user.
                if (firstPlay)
                {
                    btnPause.PerformClick();
                    firstPlay = false;
                    btnPause.BackgroundImage = btnPause.MouseBack;
                }
                else
                {
                    btnPause.BackgroundImage = btnPause.NormlBack;
                    tmrTimer.Enabled = true;
                    tmrEnd.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 成员方法

        /// <summary>
        /// 切换导航按钮
        /// </summary>
        /// <param name="nowSelectBtn"></param>
        private void ChangeMenuBar(CCWin.SkinControl.SkinButton nowSelectBtn)
        {
            // Swaps images so that only the newly chosen button shows DownBack; a null argument
            // just clears the old selection.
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
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region 页面控件事件

        /// <summary>
        /// 初始化
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            //首次使用小助手
            if (this._selectedButton == this.btnFirst)
            {
                // Clicking the topic that is already selected does nothing, so the current video
                // is not restarted.
                return;
            }

            // IDs 10–14 and 21–23 must match the cases in GetVideoUrl; an ID without a case loads
            // the page but plays nothing.
            VideoID = 10;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnFirst);
        }

        /// <summary>
        /// 教师注册
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            //教师注册
            if (this._selectedButton == this.btnRegister)
            {
                return;
            }

            // Same flow as btnFirst_Click, with topic ID 11.
            VideoID = 11;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnRegister);
        }

        /// <summary>
        /// 扫描
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            //扫描
            if (this._selectedButton == this.btnScan)
            {
                return;
            }

            // Same flow, topic ID 12.
            VideoID = 12;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnScan);
        }

        /// <summary>
        /// 组卷
        /// </summary>
        private void btnExam_Click(object sender, EventArgs e)
        {
            //组卷
            if (this._selectedButton == this.btnExam)
            {
                return;
            }

            // Same flow, topic ID 13.
            VideoID = 13;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnExam);
        }

        /// <summary>
        /// 资源
        /// </summary>
        private void btnResource_Click(object sender, EventArgs e)
        {
            //资源
            if (this._selectedButton == this.btnResource)
            {
                return;
            }

            // Same flow, topic ID 14.
            VideoID = 14;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnResource);
        }

        /// <summary>
        /// 作业布置和下发
        /// </summary>
        private void btnAssignmentDeply_Click(object sender, EventArgs e)
        {
            //作业布置和下发
            if (this._selectedButton == this.btnAssignmentDeply)
            {
                return;
            }

            // Same flow, topic ID 21.
            VideoID = 21;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnAssignmentDeply);
        }

        /// <summary>
        /// 作业批改和统计
        /// </summary>
        private void btnAssignmentCorrent_Click(object sender, EventArgs e)
        {
            //作业批改和统计
            if (this._selectedButton == this.btnAssignmentCorrent)
            {
                return;
            }

            // Same flow, topic ID 22.
            VideoID = 22;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnAssignmentCorrent);
        }

        /// <summary>
        /// 教辅作业
        /// </summary>
        private void btnAssignmentReference_Click(object sender, EventArgs e)
        {
            //教辅作业
            if (this._selectedButton == this.btnAssignmentReference)
            {
                return;
            }

            // Same flow, topic ID 23.
            VideoID = 23;
            LoadUrl(Url_Help);
            ChangeMenuBar(this.btnAssignmentReference);
        }

        /// <summary>
        /// Wires hover images for seven topic buttons; btnFirst and btnAssignment get no hover
        /// handlers here.
        /// </summary>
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

        private void btnMouseHover(object sender, EventArgs e)
        {
            (sender as CCWin.SkinControl.SkinButton).BackgroundImage= (sender as CCWin.SkinControl.SkinButton).MouseBack;
        }

        /// <summary>
        /// On leave, a selected button returns to DownBack and any other to NormlBack, so hovering
        /// never loses the selection highlight.
        /// </summary>
        private void btnMouseLeave(object sender, EventArgs e)
        {
            if (this._selectedButton!=null&&this._selectedButton == (sender as CCWin.SkinControl.SkinButton))
            {
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).DownBack;
            }
            else
            {
                (sender as CCWin.SkinControl.SkinButton).BackgroundImage = (sender as CCWin.SkinControl.SkinButton).NormlBack;
            }
        }

        #endregion

        /// <summary>
        /// 帮助视频的服务器（FENVELOR.exe.config 的 VideoHost）
        /// </summary>
        private static readonly string VideoHost = ConfigHelper.GetAppConfig("VideoHost");

        /// <summary>
        /// Concatenates the configured VideoHost with a fixed path per topic ID; any ID without a
        /// case, including the initial 0, returns an empty string, which PlayVideo treats as
        /// "nothing to play".
        /// </summary>
        private string GetVideoUrl()
        {
            switch (VideoID)
            {
                case 10:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_10%E6%96%B0%E6%89%8B%E6%8C%87%E5%8D%97hd.mp4";
                case 11:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_11%E8%80%81%E5%B8%88%E6%B3%A8%E5%86%8C%E5%8F%8A%E4%B8%AA%E4%BA%BA%E4%B8%AD%E5%BF%83%E8%AE%B2%E8%A7%A3hd.mp4";
                case 12:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_12%E8%80%81%E5%B8%88%E6%89%AB%E6%8F%8F%E8%AE%B2%E8%A7%A3hd.mp4";
                case 13:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_13%E7%BB%84%E5%8D%B7%E5%8A%9F%E8%83%BDhd.mp4";
                case 14:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_14%E8%B5%84%E6%BA%90%E5%8A%9F%E8%83%BD%EF%BC%88%E5%8C%85%E6%8B%AC%E5%BE%AE%E8%AF%BE%EF%BC%89hd.mp4";
                case 21:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_21%E4%BD%9C%E4%B8%9A%E7%9A%84%E5%B8%83%E7%BD%AE%E5%92%8C%E4%B8%8B%E5%8F%91hd.mp4";
                case 22:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_22%E4%BD%9C%E4%B8%9A%E7%9A%84%E6%89%B9%E6%94%B9%E5%92%8C%E7%BB%9F%E8%AE%A1hd.mp4";
                case 23:
                    return VideoHost + "/video/fenvelor/%E5%B0%8F%E5%8A%A9%E6%89%8B1_23%E6%95%99%E8%BE%85%E4%BD%9C%E4%B8%9Ahd.mp4";
            }

            return "";
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Same one-time volume restore as PlayVideo, so a user pressing play on the paused
            // first video hears it.
            if (!firstPlay && !reVolume)
            {
                reVolume = true;
                waveOutSetVolume(0, volume);
            }

            // After tmrEnd has marked the video finished, a click replays videoFile from the start
            // instead of toggling pause.
            if (playend)
            {
                playend = false;
                MediaPlayer.NetWork_Media_Play(vlcInstance, vlcPlayer, videoFile);
                btnPause.BackgroundImage = btnPause.NormlBack;
                tmrTimer.Enabled = true;
                tmrEnd.Enabled = true;
            }
            else
            {
                MediaPlayer.MediaPlayer_Pause(vlcPlayer);
                // Blocks the UI thread for 200 ms before IsPlaying is read, so the image and
                // timers follow the player's state after the toggle rather than before it.
                Thread.Sleep(200);
                if (MediaPlayer.MediaPlayer_IsPlaying(vlcPlayer))
                {
                    btnPause.BackgroundImage = btnPause.NormlBack;
                    tmrTimer.Enabled = true;
                    tmrEnd.Enabled = true;
                }
                else
                {
                    btnPause.BackgroundImage = btnPause.MouseBack;
                    tmrTimer.Enabled = false;
                    tmrEnd.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Stops playback, gives back the saved volume if no play ever restored it, then frees the
        /// native player and instance.
        /// </summary>
        private void FrmSelfVideo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (vlcPlayer != IntPtr.Zero)
                MediaPlayer.MediaPlayer_Stop(vlcPlayer);
            if (!reVolume)
                waveOutSetVolume(0, volume);
            // The native player and its instance go with the window.
            MediaPlayer.MediaPlayer_Release(vlcInstance, vlcPlayer);
        }

        /// <summary>
        /// Public stop for callers outside the form; does nothing before the first video is
        /// created.
        /// </summary>
        public void StopVideo()
        {
            if (vlcPlayer != IntPtr.Zero)
                MediaPlayer.MediaPlayer_Stop(vlcPlayer);
        }

        /// <summary>
        /// Disabled first so the initial topic is chosen only once.
        /// </summary>
        private void tmrDelay_Tick(object sender, EventArgs e)
        {
            tmrDelay.Enabled = false;
            btnFirst.PerformClick();
        }

        private void tmrTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms while playing; the label shows current position over the total
            // stored by PlayVideo.
            var cur = MediaPlayer.GetMediaCurrentTime(vlcPlayer);
            string curHMS = IDHelper.DurationToHMS(cur);
            lblTimer.Text = curHMS + " / " + videoDuration;
        }

        private void tmrEnd_Tick(object sender, EventArgs e)
        {
            // When the state reported by the player equals 6, the code treats the video as
            // finished: it stops both timers, sets playend so the next pause click replays, and
            // shows the finish text.
            if (MediaPlayer.GetPlayerStats(vlcPlayer) == 6)
            {
                tmrTimer.Enabled = false;
                tmrEnd.Enabled = false;
                playend = true;
                lblTimer.Text = "播放完成";

                btnPause.BackgroundImage = btnPause.MouseBack;
            }
        }

        #region JSInteractionObj  JS交互

        /// <summary>
        /// Public members are callable from page script through "dxweb"; those marked
        /// JavascriptIgnore are left out.
        /// </summary>
        public class JSInteractionObj
        {
            [JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }
            public FrmSelfVideo mOwner { get; set; }

            public void SetOwner(FrmSelfVideo f)
            {
                mOwner = f;
            }

            [JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                m_chromeBrowser = b;
            }

            /// <summary>
            /// Lets the page read and replace Global.UserToken, shared with the rest of the
            /// program.
            /// </summary>
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }

            /// <summary>
            /// 获取演示视频ID
            /// </summary>
            /// <returns></returns>
            public string dxGetVideoID()
            {
                // Returns the owner's current topic ID as text, e.g. "12" after btnScan was
                // clicked.
                return mOwner.VideoID.ToString();
            }
        }

        #endregion

        private void FrmSelfVideo_Shown(object sender, EventArgs e)
        {
            // Starts the delay that auto-selects the first topic once the window is on screen.
            tmrDelay.Enabled = true;
        }

        private void tmrPlay_Tick(object sender, EventArgs e)
        {
            // One-shot: disabled before playing so each LoadUrl triggers exactly one PlayVideo.
            tmrPlay.Enabled = false;
            PlayVideo();
        }

        public void PausePlay()
        {
            // Acts only while a video is actually playing, then sets the same paused image and
            // timer state as btnPause_Click.
            if (vlcPlayer != IntPtr.Zero && MediaPlayer.MediaPlayer_IsPlaying(vlcPlayer))
            {
                MediaPlayer.MediaPlayer_Pause(vlcPlayer);

                btnPause.BackgroundImage = btnPause.MouseBack;
                tmrTimer.Enabled = false;
                tmrEnd.Enabled = false;
            }
        }

        #region 界面代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlLeft;
        public CCWin.SkinControl.SkinButton btnExam;
        public CCWin.SkinControl.SkinButton btnScan;
        private System.Windows.Forms.Panel pnlCenter;
        private CCWin.SkinControl.SkinButton btnResource;
        private CCWin.SkinControl.SkinButton btnAssignment;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picLeft;
        private CCWin.SkinControl.SkinButton btnAssignmentCorrent;
        private CCWin.SkinControl.SkinButton btnAssignmentDeply;
        public CCWin.SkinControl.SkinButton btnRegister;
        private CCWin.SkinControl.SkinButton btnAssignmentReference;
        /// <summary>
        /// Right-docked, 300 px wide host for the help page browser.
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTool;
        private CCWin.SkinControl.SkinButton btnPause;
        private System.Windows.Forms.Timer tmrDelay;
        private System.Windows.Forms.Timer tmrTimer;
        private System.Windows.Forms.Timer tmrEnd;
        /// <summary>
        /// Its window handle is given to the native player as the video surface.
        /// </summary>
        private System.Windows.Forms.Panel pnlVideo;
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.Timer tmrPlay;
        public CCWin.SkinControl.SkinButton btnFirst;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out pnlTop at the top, pnlLeft with the topic buttons at the left, pnlMain at the
        /// right and pnlCenter filling the rest, with pnlVideo above pnlTool. It also sets tmrTimer
        /// to 500 ms, tmrEnd to 1000 ms and tmrPlay to 50 ms, and wires FormClosed and Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelfVideo));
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
            this.btnFirst = new CCWin.SkinControl.SkinButton();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.lblTimer = new System.Windows.Forms.Label();
            this.btnPause = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tmrDelay = new System.Windows.Forms.Timer(this.components);
            this.tmrTimer = new System.Windows.Forms.Timer(this.components);
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            this.tmrPlay = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlTool.SuspendLayout();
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
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(20, -1);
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
            this.pnlLeft.Controls.Add(this.btnFirst);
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
            this.btnAssignmentReference.Location = new System.Drawing.Point(0, 372);
            this.btnAssignmentReference.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentReference.MouseBack")));
            this.btnAssignmentReference.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentReference.Name = "btnAssignmentReference";
            this.btnAssignmentReference.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentReference.NormlBack")));
            this.btnAssignmentReference.Size = new System.Drawing.Size(222, 36);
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
            this.btnAssignmentCorrent.Location = new System.Drawing.Point(0, 336);
            this.btnAssignmentCorrent.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentCorrent.MouseBack")));
            this.btnAssignmentCorrent.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentCorrent.Name = "btnAssignmentCorrent";
            this.btnAssignmentCorrent.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentCorrent.NormlBack")));
            this.btnAssignmentCorrent.Size = new System.Drawing.Size(222, 36);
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
            this.btnAssignmentDeply.Location = new System.Drawing.Point(0, 300);
            this.btnAssignmentDeply.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.btnAssignmentDeply.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentDeply.MouseBack")));
            this.btnAssignmentDeply.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnAssignmentDeply.Name = "btnAssignmentDeply";
            this.btnAssignmentDeply.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAssignmentDeply.NormlBack")));
            this.btnAssignmentDeply.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnAssignmentDeply.Size = new System.Drawing.Size(222, 36);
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
            this.btnAssignment.Location = new System.Drawing.Point(0, 250);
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
            this.btnResource.Location = new System.Drawing.Point(0, 200);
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
            this.btnExam.Location = new System.Drawing.Point(0, 150);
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
            this.btnScan.Location = new System.Drawing.Point(0, 100);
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
            this.btnRegister.Location = new System.Drawing.Point(0, 50);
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
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFirst.BackgroundImage")));
            this.btnFirst.BaseColor = System.Drawing.Color.Transparent;
            this.btnFirst.BorderColor = System.Drawing.Color.Transparent;
            this.btnFirst.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFirst.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFirst.DownBack = ((System.Drawing.Image)(resources.GetObject("btnFirst.DownBack")));
            this.btnFirst.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnFirst.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnFirst.IsDrawBorder = false;
            this.btnFirst.IsDrawGlass = false;
            this.btnFirst.Location = new System.Drawing.Point(0, 0);
            this.btnFirst.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnFirst.MouseBack")));
            this.btnFirst.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnFirst.NormlBack")));
            this.btnFirst.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnFirst.Size = new System.Drawing.Size(222, 50);
            this.btnFirst.TabIndex = 37;
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.Controls.Add(this.pnlVideo);
            this.pnlCenter.Controls.Add(this.pnlTool);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(222, 99);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(442, 433);
            this.pnlCenter.TabIndex = 8;
            // 
            // pnlVideo
            // 
            this.pnlVideo.BackColor = System.Drawing.Color.Transparent;
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(442, 383);
            this.pnlVideo.TabIndex = 2;
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.lblTimer);
            this.pnlTool.Controls.Add(this.btnPause);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTool.Location = new System.Drawing.Point(0, 383);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(442, 50);
            this.pnlTool.TabIndex = 1;
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.ForeColor = System.Drawing.Color.Black;
            this.lblTimer.Location = new System.Drawing.Point(65, 18);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(119, 12);
            this.lblTimer.TabIndex = 6;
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
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMain.Location = new System.Drawing.Point(664, 99);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(300, 433);
            this.pnlMain.TabIndex = 9;
            // 
            // tmrDelay
            // 
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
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
            // tmrPlay
            // 
            this.tmrPlay.Interval = 50;
            this.tmrPlay.Tick += new System.EventHandler(this.tmrPlay_Tick);
            // 
            // FrmSelfVideo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(964, 532);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSelfVideo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSelfVideo_FormClosed);
            this.Shown += new System.EventHandler(this.FrmSelfVideo_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
