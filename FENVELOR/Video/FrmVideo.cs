/*
 * Plays one video in a native media player drawn into pnlVideo. The caller passes the source to
 * SetVideoUrl before the form is shown. FrmVideo_Shown starts the one-shot tmr, whose tick calls
 * PlayVideo. PlayVideo creates the player, starts playback and enables two polling timers:
 * tmrTimer refreshes the elapsed/total label and tmrEnd watches for the end state. btnPause reads
 * the playend flag to choose between pausing or resuming and restarting, and closing the form
 * stops the player and releases its native handles.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;


using FENVELOR.Entity;

using BRIRAZO.Utility;
using CCWin.SkinControl;

namespace FENVELOR.Video
{
    public partial class FrmVideo : Form
    {
        /// <summary>
        /// Remote source that downVideo hands to the download helper.
        /// </summary>
        private string videoUrl = string.Empty;
        private string videoFileName = string.Empty;
        /// <summary>
        /// Path or address actually given to the player. SetVideoUrl sets it, downVideo overwrites
        /// it with the local file path, and while it is empty tmr_Tick will not start playback.
        /// </summary>
        private string videoFile = string.Empty;
        private int VideoID;
        /// <summary>
        /// Total length, formatted once in PlayVideo so each tmrTimer tick only has to format the
        /// current position.
        /// </summary>
        private string videoDuration = "";

        /// <summary>
        /// Native handles stay zero until PlayVideo creates them; FrmVideo_FormClosed releases both
        /// together.
        /// </summary>
        private IntPtr vlcInstance = IntPtr.Zero;
        private IntPtr vlcPlayer = IntPtr.Zero;

        VideoLogEntity videoLog = new VideoLogEntity();
        /// <summary>
        /// Counts tmrTimer ticks and wraps after 21 of them: it rises 1..21, then 21 &gt; 20 resets
        /// it to 0, about every 10.5 s at 500 ms.
        /// </summary>
        private int logTime = 0;
        /// <summary>
        /// Set by tmrEnd once playback has finished, so the next button click restarts the video
        /// instead of toggling pause.
        /// </summary>
        private bool playend=false;
        public FrmVideo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The instance is created first because the player needs it, along with the panel handle
        /// it renders into; hiding pnlWait uncovers that panel.
        /// </summary>
        private void PlayVideo()
        {
            MediaPlayer.MediaPlayer_Stop(vlcPlayer);
            vlcInstance = MediaPlayer.Create_Media_Instance();
            vlcPlayer = MediaPlayer.Create_MediaPlayer(vlcInstance, pnlVideo.Handle);
            pnlWait.Visible = false;
            MediaPlayer.NetWork_Media_Play(vlcInstance, vlcPlayer, videoFile);

            long duration = MediaPlayer.GetMediaDuration(vlcPlayer);
            
            videoDuration = IDHelper.DurationToHMS(duration);
            tmrTimer.Enabled = true;
            tmrEnd.Enabled = true;
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (playend == true)
            {
                playend = false;
                MediaPlayer.NetWork_Media_Play(vlcInstance, vlcPlayer, videoFile);
                btnPause.BackgroundImage = btnPause.NormlBack;
                tmrTimer.Enabled = true;
                tmrEnd.Enabled = true;
            }
            else
            {
                //暂停或播放
                MediaPlayer.MediaPlayer_Pause(vlcPlayer);
                // Waits briefly so the IsPlaying check below sees the state after the toggle
                // before the icon and timers are chosen.
                System.Threading.Thread.Sleep(200);

                if (MediaPlayer.MediaPlayer_IsPlaying(vlcPlayer) == true)
                {
                    // Playing shows NormlBack and runs both timers; paused shows MouseBack and
                    // stops them, so the time label freezes.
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




        private void FrmVideo_FormClosed(object sender, FormClosedEventArgs e)
        {
            MediaPlayer.MediaPlayer_Stop(vlcPlayer);
            // The native player and its instance go with the form.
            MediaPlayer.MediaPlayer_Release(vlcInstance, vlcPlayer);
        }


        /// <summary>
        /// Must run before tmr's first tick, 500 ms after Shown, or tmr_Tick finds an empty path
        /// and playback never starts, because tmr has already turned itself off. videoFileName
        /// keeps only the last path segment, e.g. "dir/lesson.mp4" gives "lesson.mp4".
        /// </summary>
        public void SetVideoUrl(string url)
        {
            videoFile = url;
            videoFileName = Path.GetFileName(videoFile);
        }


        /// <summary>
        /// Downloads into a "lecturer" folder under the current directory. An existing file of the
        /// same name is reused without downloading; on failure it shows a message and returns
        /// false.
        /// </summary>
        private bool downVideo()
        {
            string savePath = System.IO.Path.Combine(System.Environment.CurrentDirectory, "lecturer");
            if (!PathOperationHelper.IsExistedBy(savePath))
            {
                PathOperationHelper.CreatePathWith(savePath);
            }

            videoFile = Path.Combine(savePath, Path.GetFileName(videoFileName));
            if (File.Exists(videoFile))
                return true;

            if (FENVELOR.Utility.SpaceStorageHelper.Instance.DownLoadMicrolecture(videoUrl, videoFile))
            {
                return true;
            }
            else
            {
                MessageBox.Show("视频下载失败，无法播放。", "提示");
                return false;
            }
        }

        private void FrmVideo_Shown(object sender, EventArgs e)
        {
            tmr.Enabled = true;
        }

        /// <summary>
        /// Disables itself on its first tick, so playback is attempted only once per showing.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            tmr.Enabled = false;

            if (videoFile == string.Empty)
            {
                return;
            }
            PlayVideo();

        }

        private void tmrTimer_Tick(object sender, EventArgs e)
        {
            string curtime = IDHelper.DurationToHMS(MediaPlayer.GetMediaCurrentTime(vlcPlayer));

            lblTimer.Text = curtime + " / " + videoDuration;
            logTime++;
            if (logTime > 20)
            {
                logTime = 0;
            }
        }

        /// <summary>
        /// Polls once a second; when the player state reads 6 it stops both timers, sets playend
        /// and shows the finished text and the replay icon.
        /// </summary>
        private void tmrEnd_Tick(object sender, EventArgs e)
        {
            if (MediaPlayer.GetPlayerStats(vlcPlayer) == 6)
            {
                tmrTimer.Enabled = false;
                tmrEnd.Enabled = false;

                playend = true;
                lblTimer.Text = "播放完成";
                btnPause.BackgroundImage = btnPause.MouseBack;
            }
        }
    }
}
