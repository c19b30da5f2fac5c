/*
 * Drives the resource window, the space window and two video players through the same bound dxweb
 * calls their pages make, then checks files, executed scripts and server counts. xUnit builds a
 * new instance for each test, so the constructor runs before every test: it registers the jalrolin
 * scheme, initializes Cef and sets Global.currentTeacher, which gives the windows a fixed school
 * and teacher. Open shows the window and WaitFor pumps the UI message loop until a condition
 * holds, because the windows set up their browsers and players only while messages are processed.
 * Blocking dialogs are answered through SelfCenterTests.OnModal and ChooseFile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BRIRAZO.Utility;
using CCWin.SkinControl;
using CefSharp.WinForms;
using FENVELOR.Entity;
using FENVELOR.Resource;
using FENVELOR.SchemeHandler;
using FENVELOR.SelfCenter;
using FENVELOR.Space;
using FENVELOR.Utility;
using FENVELOR.Video;
using Newtonsoft.Json.Linq;
using OBS;
using OBS.Model;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The resource window (as FrmMain opens it) and the video players, with the stand-ins.</summary>
    [Collection("Global teacher")]
    public class ResourceTests : IClassFixture<DBHelperTests.Dictionary>
    {
        /// <summary>
        /// The path is resolved against the working folder, five levels up. The player receives it
        /// as a file URI built with new Uri(...).AbsoluteUri.
        /// </summary>
        private static readonly string Clip = Path.GetFullPath("../../../../../stubs/Server/data/video/fenvelor/小助手1_10新手指南hd.mp4");

        public ResourceTests()
        {
            // This runs before every test, so Cef.Initialize is called again each time with the
            // same scheme registration.
            var settings = new CefSharp.CefSettings();
            settings.RegisterScheme(new CefSharp.CefCustomScheme { SchemeName = "jalrolin", SchemeHandlerFactory = new SchemeHandlerFactory() });
            CefSharp.Cef.Initialize(settings);
            // The school and teacher set here show up again in the asserts. For example, the
            // upload path prefix 1001/teacher1/resource/ is built from SchoolID followed by
            // teacher1.
            Global.currentTeacher = new TeacherLogin { SchoolID = "1001", Teacher = new TeacherEntity { ID = "teacher1", Account = "teacher1", LearningStageID = "3", SubjectID = "2", TextBookID = "3012-1-7A" } };
        }

        /// <summary>Pumps the window messages until done() or the time is up.</summary>
        private static void WaitFor(Func<bool> done, int seconds = 15)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // When the time runs out, this returns without failing. The caller's next Assert is
            // what reports the timeout.
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                // DoEvents lets timers, browser callbacks and form loading run on this thread. The
                // 20 ms sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>The resource window on its first tab (the cloud resources), which it opens when shown.</summary>
        private static FrmResource Open()
        {
            FrmResource form = new FrmResource { FormBorderStyle = FormBorderStyle.None };
            form.Show();
            // webResource stays null until the window has set it up during message pumping. If 15
            // s pass, it can still be null and later calls on it fail.
            WaitFor(() => form.webResource != null);
            return form;
        }

        /// <summary>
        /// Searches all descendant controls and takes the first match. It throws
        /// IndexOutOfRangeException when no control has that name, and InvalidCastException when
        /// the match is of another type.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        [Fact]
        public void CloudResourceDownloadIsSavedAndCounted()
        {
            // A fresh GUID keeps the object key and the server's counter unique to this run, so
            // the download count asserted at the end starts from zero.
            string id = Guid.NewGuid().ToString("N"), key = "resource/" + id + ".txt";
            string source = Path.Combine(TestFolder.Create(), "课件.txt"), target = Path.Combine(TestFolder.Create(), "下载.txt");
            File.WriteAllText(source, id);
            // Loads the storage credentials into Global.HWStorage. The object is then uploaded
            // directly, so the window's download has something to fetch.
            HuaweiObs.InitHWStorage();
            new ObsClient(Global.HWStorage.HWAK, Global.HWStorage.HWSK, Global.HWStorage.HWTempToken, Global.HWStorage.HWEndpoint)
                .PutObject(new PutObjectRequest { BucketName = Global.HWStorage.BucketCore, ObjectKey = key, FilePath = source });

            using (FrmResource form = Open())
            {
                // FileName is the suggested save path, FilePath is the object key uploaded above,
                // and CallBack names the page function that receives the result.
                string data = new JObject { ["ID"] = id, ["FileName"] = target, ["FilePath"] = key, ["FileExt"] = "txt", ["CallBack"] = "downDone" }.ToString();
                // The save dialog shows the file name the page gave; Save takes it.
                SelfCenterTests.OnModal(() => form.webResource.CallBoundMethod("dxweb", "dxResourceDownByHuawei", data), dialog => ((Button)dialog.AcceptButton).PerformClick());

                // The source file held only the GUID, so matching it proves the saved bytes came
                // from the uploaded object.
                Assert.Equal(id, File.ReadAllText(target));
                Assert.Contains("资源下载成功", form.webResource.ExecutedScripts.Last());
            }
            // Queried after the window is disposed. The server returns the resource's operation
            // counts as JSON text, and the download must appear exactly once.
            string counts = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(Global.ServerHost + "api/v1/resource/cloud/operate?id=" + id);
            Assert.Contains("\"云资源下载\":1", counts);
        }

        [Fact]
        public void FileChosenOnTheCloudTabIsAnsweredThereAndUploaded()
        {
            // Only the cloud tab is open: the answer used to go to the "my resources" page, which did not exist.
            string file = Path.Combine(TestFolder.Create(), "课件.txt");
            File.WriteAllText(file, "课件");
            using (FrmResource form = Open())
            {
                // The dialog is answered with the full path, but the script receives only the file
                // name.
                SelfCenterTests.OnModal(() => form.webResource.CallBoundMethod("dxweb", "dxSelectFile", "fileChosen"), dialog => SelfCenterTests.ChooseFile(dialog, file));
                // On this tab the file name arrives in double quotes. The space window's test
                // expects single quotes.
                Assert.Equal("fileChosen('true',\"课件.txt\")", form.webResource.ExecutedScripts.Last());

                // Called with no argument: the upload uses the file chosen by the previous call,
                // so these two calls must stay in this order.
                JObject result = JObject.Parse((string)form.webResource.CallBoundMethod("dxweb", "dxUpdateResourceFileByHuawei"));
                Assert.True((bool)result["IsSuccess"]);
                Assert.StartsWith("1001/teacher1/resource/", (string)result["FilePath"]);
                string back = Path.Combine(TestFolder.Create(), "back.txt");
                // Downloading the returned key and comparing its text confirms the uploaded
                // content, not just the reported success.
                Assert.True(SpaceStorageHelper.Instance.DownLoadMyResourceBy((string)result["FilePath"], back));
                Assert.Equal("课件", File.ReadAllText(back));
            }
        }

        [Fact]
        public void FileChosenOnTheSpacesResourceTabIsAnsweredThere()
        {
            // The resource tab opens first; the personal tab's page does not exist yet.
            string file = Path.Combine(TestFolder.Create(), "教案.txt");
            File.WriteAllText(file, "教案");
            using (FrmSpace form = new FrmSpace { FormBorderStyle = FormBorderStyle.None })
            {
                form.Show();
                ChromiumWebBrowser web = null;
                // The browser is found by searching the control tree. The assignment inside the
                // lambda keeps the instance that was found for the calls below.
                WaitFor(() => (web = SelfCenterTests.Web(form)) != null);
                SelfCenterTests.OnModal(() => web.CallBoundMethod("dxweb", "dxSelectFile", "fileChosen"), dialog => SelfCenterTests.ChooseFile(dialog, file));
                Assert.Equal("fileChosen('true','教案.txt')", web.ExecutedScripts.Last());
            }
        }

        [Fact]
        public void LookReferenceOpensItsWindow()
        {
            using (FrmResource form = Open())
            {
                Form opened = null;
                string shown = null, referenceId = null;
                // ref-7 is an arbitrary ID. The dialog's own page reads it back through
                // dxGetReferenceID, which shows that the opener hands the ID to the new window.
                SelfCenterTests.OnModal(() => form.webResource.CallBoundMethod("dxweb", "dxLookReference", "ref-7"), dialog =>
                {
                    opened = dialog;
                    ChromiumWebBrowser web = SelfCenterTests.Web(dialog);
                    shown = web.Address;
                    referenceId = (string)web.CallBoundMethod("dxweb", "dxGetReferenceID");
                    // Closing the modal ends ShowDialog, so the bound call returns and the asserts
                    // can run.
                    dialog.Close();
                });
                Assert.IsType<FrmSpaceReference>(opened);
                Assert.Equal(SchemeUrl.Url_space_lookreference, shown);
                Assert.Equal("ref-7", referenceId);
            }
        }

        [Fact]
        public void MicroLectureVideoPlaysToTheEnd()
        {
            using (FrmResource form = Open())
            {
                form.webResource.CallBoundMethod("dxweb", "dxOpenVideoFrm", new Uri(Clip).AbsoluteUri);
                // Single fails if the call opened no video window or more than one.
                FrmVideo video = Application.OpenForms.OfType<FrmVideo>().Single();
                Label timer = Find<Label>(video, "lblTimer");
                // First waits until the timer shows a total of 00:00:01, meaning the clip has
                // loaded. Then it waits for the finished text.
                WaitFor(() => timer.Text.EndsWith("/ 00:00:01"));
                WaitFor(() => timer.Text == "播放完成");
                Assert.Equal("播放完成", timer.Text);
                video.Close();
            }
        }

        [Fact]
        public void HelpVideoFromTheVideoHostWaitsMutedThenPlays()
        {
            // Records the player volume before the window opens. Pressing pause must bring the
            // volume back to this value after the window muted it.
            uint volume = MediaPlayer.Volume;
            using (FrmSelfVideo help = new FrmSelfVideo { FormBorderStyle = FormBorderStyle.None })
            {
                help.Show();
                SkinButton pause = Find<SkinButton>(help, "btnPause");
                Label timer = Find<Label>(help, "lblTimer");
                // The first topic's video is opened paused and muted.
                WaitFor(() => pause.BackgroundImage == pause.MouseBack);
                Assert.Equal(0u, MediaPlayer.Volume);

                // The click starts playback, and the volume must be restored at once.
                pause.PerformClick();
                Assert.Equal(volume, MediaPlayer.Volume);
                WaitFor(() => timer.Text == "播放完成");
                Assert.Equal("播放完成", timer.Text);
            }
        }
    }
}
