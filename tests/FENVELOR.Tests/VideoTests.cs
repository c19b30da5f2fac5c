using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FENVELOR.Video;
using Xunit;

namespace FENVELOR.Tests
{
    public class VideoTests
    {
        private static string Clip => Path.GetFullPath("../../../../../stubs/Server/data/video/fenvelor/小助手1_10新手指南hd.mp4");

        internal static void WaitFor(Func<bool> done, int seconds = 15)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void LocalClipPlaysToTheEnd()
        {
            FrmVideo video = new FrmVideo();
            video.SetVideoUrl(new Uri(Clip).AbsoluteUri);
            Process.Start("bash", "-c \"sleep 1.2; import -window root /tmp/i10v/shot.png; xwininfo -root -tree > /tmp/i10v/tree.txt\"");
            video.Show();
            Label timer = (Label)video.Controls.Find("lblTimer", true)[0];
            WaitFor(() => timer.Text.Contains("/ 00:00:01"), 5);
            using (var bmp = new System.Drawing.Bitmap(video.Width, video.Height)) { }
            System.Threading.Thread.Sleep(300);

            var sw = Stopwatch.StartNew(); string last = "";
            WaitFor(() => { if (timer.Text != last) { last = timer.Text; File.AppendAllText("/tmp/i10v/log.txt", sw.ElapsedMilliseconds + " " + last + "\n"); } return timer.Text == "播放完成"; });
            Assert.Equal("播放完成", timer.Text);
            video.Close();
        }
    }
}
