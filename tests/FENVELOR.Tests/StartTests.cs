using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CefSharp.WinForms;
using FENVELOR.Entity;
using FENVELOR.Profiles;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVELOR.Tests
{
    /// <summary>Program.Main from BKB.CFG to the main window, against the REST stand-in.</summary>
    public class StartTests
    {
        /// <summary>
        /// Runs Program.Main in <paramref name="dir"/> on a thread of its own. Message boxes are
        /// closed as they show (their captions are kept); once a main window shows, the thread
        /// is stopped there, before Main would end the process. Returns the main window or null.
        /// </summary>
        private static FrmMain RunMain(string dir, List<string> captions)
        {
            FrmMain main = null;
            var before = Application.OpenForms.Cast<Form>().ToList();
            string cwd = Environment.CurrentDirectory;
            Thread thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToList())
                    {
                        if (form is FrmMain && form.Visible)
                        {
                            main = (FrmMain)form;
                            Thread.CurrentThread.Abort();
                        }
                        else if (form.Modal)
                        {
                            captions.Add(form.Text);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                try
                {
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (ThreadAbortException)
                {
                    Thread.ResetAbort();
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            Environment.CurrentDirectory = dir;
            try
            {
                thread.Start();
                Assert.True(thread.Join(60000), "Program.Main did not return nor show the main window");
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Program.ProgramStarted.Dispose();
                Program.ProgramStarted = null;
            }
            return main;
        }

        private static string StartFolder(string bkbCfg)
        {
            string dir = TestFolder.Create();
            File.WriteAllText(Path.Combine(dir, "BKB.CFG"), bkbCfg);
            File.WriteAllText(Path.Combine(dir, "Updater.txt"), "not a program: its version differs from the ad package's");
            return dir;
        }

        [Fact]
        public void StartReadsBkbCfgFetchesTheAdPackageAndShowsTheMainWindowOnTheLoginPage()
        {
            string dir = StartFolder("<BKB><Version>1.0.0</Version><UpApp>Updater.txt</UpApp></BKB>");
            var captions = new List<string>();

            using (FrmMain main = RunMain(dir, captions))
            {
                Assert.NotNull(main);
                Assert.Equal("渡学备课小助手", main.Text);
                Assert.Empty(captions);
                Assert.Equal("1.0.0", GlobalConfig.Version);
                Assert.Equal("Updater.txt", GlobalConfig.UpApp);
                ChromiumWebBrowser web = main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ChromiumWebBrowser>()).Single();
                Assert.StartsWith(SchemeUrl.Url_user_login, web.Address);
                Assert.Equal("text/html", web.MimeType);
                // The ad package was downloaded in ranges, unpacked beside the program and removed.
                Assert.True(File.Exists(Path.Combine(dir, "ad.html")));
                Assert.False(File.Exists(Path.Combine(dir, "ad.zip")));
            }
        }

        [Fact]
        public void ABkbCfgWithoutVersionIsRefused()
        {
            string dir = StartFolder("<BKB><UpApp>Updater.txt</UpApp></BKB>");
            var captions = new List<string>();

            Assert.Null(RunMain(dir, captions));
            Assert.Equal(new[] { Program.BRIRAZO_MSGNotify }, captions);
        }

        /// <summary>Runs PCUpdate with the updater set to a file that does not exist, closing its message box.</summary>
        private static List<string> Update(string current, string minimum)
        {
            GlobalConfig.Version = "1.0.0";
            GlobalConfig.UpApp = Path.Combine(TestFolder.Create(), "missing-updater.exe");
            var captions = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                Program.PCUpdate(new mt_app_version { CurrentVersion = current, MinimumVersion = minimum, Url = "http://127.0.0.1:5080/files/fenvelor.zip" });
            }
            return captions;
        }

        [Fact]
        public void ANewerVersionIsOfferedAndDeclinedWhileOneBelowTheMinimumIsForced()
        {
            // Offered: the question is declined, and the updater is not started.
            Assert.Equal(new[] { "升级提示" }, Update("1.0.10", "1.0.0"));
            // Forced: after the notice the updater is started (here it does not exist).
            Assert.Throws<Win32Exception>(() => Update("1.2.0", "1.1.0"));
            // The same version asks nothing.
            Assert.Empty(Update("1.0.0", "1.0.0"));
        }
    }
}
