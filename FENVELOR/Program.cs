/*
 * Starts the desktop app: it lets only one instance run, finds and starts a companion mouse
 * driver, reads the local config, and asks the server for ad and program versions, possibly
 * handing off to an updater. It then sets up the embedded Chromium browser and runs the main form.
 * Main drives the whole sequence and calls PCUpdate and UpdateAd once each; UpdateAd uses
 * DownloadAd and then UnZipAd. State shared across these steps lives in GlobalConfig, filled from
 * the registry and the config file, and in the static fields here. Exceptions on the UI thread and
 * in the app domain go to two logging handlers, which are registered before any other work.
 */
using BRIRAZO.Utility;
using DradaNix.Entity;
using CefSharp;
using CefSharp.WinForms;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using FENVELOR.Entity;
using FENVELOR.Profiles;
using FENVELOR.Resources;
using DradaNix.Resources;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;

namespace FENVELOR
{
    static class Program
    {
        /// <summary>
        /// Named auto-reset event shared between processes; Main checks whether creating it made a
        /// new event to tell a first instance from a second one.
        /// </summary>
        public static EventWaitHandle ProgramStarted;

        private static bool RemoteDebuggerEnabled = true;
        /// <summary>
        /// Caption for this file's message boxes; Main swaps it and App_Name for a second pair when
        /// Resources.App_type is "2", before any config message box can appear.
        /// </summary>
        public static string BRIRAZO_MSGNotify = "备课小助手信息提示";
        public static string App_Name = "备课小助手";
        /// <summary>
        /// Read by CurrentDomain_UnhandledException to stop waiting; Main sets it to true right
        /// after registering the exception handlers.
        /// </summary>
        private static bool glExitApp = false;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int SendMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern void SetForegroundWindow(IntPtr hwnd);
        /// <summary>
        /// Win32 values: WM_SYSCOMMAND with SC_MAXIMIZE asks a window to maximize, and SW_RESTORE
        /// makes ShowWindow restore a minimized window.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MAXIMIZE = 0xF030;
        public const int SW_RESTORE = 9;
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // CatchException sends UI-thread exceptions to Application_ThreadException instead of
            // ending the app; WinForms requires this setting before any window is created, so it
            // comes first.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            glExitApp = true;
            bool createrNew;
            // createrNew is false when another process already holds an event with this name,
            // which means an instance is already running.
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, Messages.BRIRAZO_KBKStartEvent, out createrNew);
            if (!createrNew)
            {
                // The second instance sets the shared event, finds the first window by its title
                // alone (no class name), restores it, maximizes it and brings it to the front,
                // then quits without further startup.
                ProgramStarted.Set();
                IntPtr handle = Program.FindWindow(null, "渡学备课小助手");
                ShowWindow(handle, SW_RESTORE);
                SendMessage(handle, WM_SYSCOMMAND, SC_MAXIMIZE, 0);
                SetForegroundWindow(handle);
                return;
            }
            // The driver path comes from the first key's install-path value. If that is empty, the
            // installer key's InstallDir is tried and the executable name is appended, with a
            // backslash added first if missing, e.g. C:\Drv becomes C:\Drv\ plus the file name.
            var mouseKeyPath = BRIRAZO.Utility.RegistryKeys.MouseInstall32bitPath;
            var mouseInstallerKeyPath = BRIRAZO.Utility.RegistryKeys.ScannerMouseInstall32bitPath;
            FileHelper.AppendLog("mouseInstallerKeyPath：" + mouseInstallerKeyPath);
            string mouseInstallPath = null;
            // Any registry failure is swallowed, leaving mouseInstallPath as whatever was read so
            // far, or null; an empty value is then logged as not installed.
            try
            {
                using (var rh = new RegistryHandle(mouseKeyPath))
                {
                    mouseInstallPath = rh.GetRegistrySubValueBy(Messages.ScannerMouse_MouseInstallPath);
                    // ScanImageFile goes into GlobalConfig whether or not an install path is
                    // found.
                    GlobalConfig.ScanImageFile = rh.GetRegistrySubValueBy(Messages.ScannerMouse_ImageName);
                }

                if (string.IsNullOrEmpty(mouseInstallPath))
                {
                    using (var rh = new RegistryHandle(mouseInstallerKeyPath))
                    {
                        mouseInstallPath = rh.GetRegistrySubValueBy("InstallDir");
                        if (!string.IsNullOrEmpty(mouseInstallPath))
                        {
                            if (!mouseInstallPath.EndsWith("\\"))
                            {
                                mouseInstallPath = mouseInstallPath + "\\";
                            }
                            mouseInstallPath = mouseInstallPath + "Scanner Mouse.exe";
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }

            FileHelper.AppendLog("mouseInstallPath：" + mouseInstallPath);
            if (!string.IsNullOrEmpty(mouseInstallPath) && System.IO.File.Exists(mouseInstallPath))
            {
                //已安装鼠标，需要判断是否为鼠标驱动更新
                FileHelper.AppendLog("存在mouseInstallPath");
                // Both DLLs are expected in the same folder as the driver executable.
                var ovbasePath = System.IO.Path.GetDirectoryName(mouseInstallPath) + "\\OVBaseIF.dll";
                var dxcorePath = System.IO.Path.GetDirectoryName(mouseInstallPath) + "\\DXCore1.dll";
                // A missing OVBaseIF.dll has no version: the driver is updated.
                var ovbaseInfo = File.Exists(ovbasePath) ? FileVersionInfo.GetVersionInfo(ovbasePath) : null;
                // Any file version other than this exact string, or a missing DXCore1.dll, starts
                // UpdateDll.exe from the working directory instead of the driver. The driver
                // itself is started only when both checks pass.
                if (ovbaseInfo?.FileVersion != "1.0.0.3" || !File.Exists(dxcorePath))
                {
                    FileHelper.AppendLog("更新鼠标驱动");
                    Process.Start($"{Environment.CurrentDirectory}\\UpdateDll.exe");
                }
                else
                {
                    try
                    {
                        // The driver starts only if no process with that name is running, so a
                        // second copy is never launched; a start failure is logged and startup
                        // goes on.
                        if (Process.GetProcessesByName(Messages.BRIRAZO_ScannerMouse).ToList().Count == 0
                            && !string.IsNullOrEmpty(mouseInstallPath) & System.IO.File.Exists(mouseInstallPath)
                            )
                        {
                            Process.Start(mouseInstallPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        NLogHelper.Error(ex.Message);

                    }
                }

            }
            else
            {
                FileHelper.AppendLog("未安装鼠标驱动");
                //未安装鼠标，无需更新进行相应操作
            }


            if (Resources.Resources.App_type == "2")
            {
                BRIRAZO_MSGNotify = "备课帮信息提示";
                App_Name = "备课帮";
            }

            //检测当前目录的BKB.CFG是否存在
            var sBKBcfgFile = System.IO.Path.Combine(System.Environment.CurrentDirectory, Config.FENVELOR_Config);
            if (!File.Exists(sBKBcfgFile))
            {
                MessageBox.Show(Messages.BRIRAZO_LoseFile, BRIRAZO_MSGNotify, MessageBoxButtons.OK, MessageBoxIcon.Error);
                NLogHelper.Error(string.Format(Messages.BRIRAZO_LoseBKBcfg, sBKBcfgFile));
                return;
            }
            //文件存在，判断当前主程序指定的升级程序是否存在
            XmlHelper.ReadBKBXML(sBKBcfgFile);
            if (string.IsNullOrEmpty(GlobalConfig.Version) || string.IsNullOrEmpty(GlobalConfig.UpApp))
            {
                MessageBox.Show(Messages.BRIRAZO_LoseFile, BRIRAZO_MSGNotify, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                NLogHelper.Error(string.Format(Messages.BRIRAZO_UnloadBKBcfg, sBKBcfgFile));

                return;
            }

            // Asks for the ad package version. On a failed or empty reply the result is logged and
            // version stays null, so the ad download below is skipped.
            mt_app_version version = null;
            var req = new RestRequest("api/appversion/v1/tbkbad/version", Method.GET);
            var apiResult = RestHelper.Instance
                .Execute<BaseEntity<mt_app_version>>(req, isErrorToLogin: false);
            if (apiResult != null && apiResult.IsSuccess && apiResult.Data != null)
            {
                try
                {
                    version = apiResult.Data;
                }
                catch (Exception ex)
                {
                    var sErrorMsg = string.Format("获取数据库中app版本信息出错,api请求信息：{0}  {1},api返回信息：{2},错误信息：{3}。{4}",
                                 req.Resource, req.Method, Newtonsoft.Json.JsonConvert.SerializeObject(apiResult), ex.Message, ex.StackTrace
                                 );
                    NLogHelper.Error(sErrorMsg);
                }
            }
            else
            {
                var sErrorMsg = "api请求无返回信息有误,api返回信息：" + Newtonsoft.Json.JsonConvert.SerializeObject(apiResult);
                NLogHelper.Error(sErrorMsg);
            }

            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(System.Environment.CurrentDirectory, GlobalConfig.UpApp));
            if (version != null && fileVersion.FileVersion != version.CurrentVersion)
            {
                UpdateAd(version.Url);
            }

            // Same request pattern for the program's own version; on failure brirazo_version stays
            // null and no update check runs.
            mt_app_version brirazo_version = null;
            var brirazo_req = new RestRequest("api/appversion/v1/fenvelor/version", Method.GET);
            var brirazo_apiResult = RestHelper.Instance
                .Execute<BaseEntity<mt_app_version>>(brirazo_req, isErrorToLogin: false);
            if (brirazo_apiResult != null && brirazo_apiResult.IsSuccess && brirazo_apiResult.Data != null)
            {
                try
                {
                    brirazo_version = brirazo_apiResult.Data;
                }
                catch (Exception ex)
                {
                    var sErrorMsg = string.Format("获取数据库中app版本信息出错,api请求信息：{0}  {1},api返回信息：{2},错误信息：{3}。{4}",
                                 brirazo_req.Resource, brirazo_req.Method, Newtonsoft.Json.JsonConvert.SerializeObject(brirazo_apiResult), ex.Message, ex.StackTrace
                                 );
                    NLogHelper.Error(sErrorMsg);
                }
            }
            else
            {
                var sErrorMsg = "api请求无返回信息有误,api返回信息：" + Newtonsoft.Json.JsonConvert.SerializeObject(brirazo_apiResult);
                NLogHelper.Error(sErrorMsg);
            }
            // Pumps pending window messages before PCUpdate may show a dialog.
            System.Windows.Forms.Application.DoEvents();
            if (brirazo_version != null)
            {
                // PCUpdate kills this process when an update is taken, so nothing after this line
                // runs in that case.
                PCUpdate(brirazo_version);
            }


            // The added callback accepts a server certificate only when there are no policy
            // errors, for .NET web requests that consult ServicePointManager from here on.
            ServicePointManager.ServerCertificateValidationCallback += delegate (object sender,
                X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };


            // Cef.Initialize runs once per process, here before Application.Run shows FrmMain. The
            // custom scheme and user agent must be set on settings before that call, because they
            // cannot change afterwards.
            var settings = new CefSettings();

            // Requests for jalrolin: URLs in the embedded browser are answered by
            // SchemeHandlerFactory, not by the network.
            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = "jalrolin",
                SchemeHandlerFactory = new SchemeHandlerFactory()
            });
            //重写UserAgent,结尾添加tbkbjs,页面通过匹配tbkbjs知道页面是在tbkb环境下进行调用的，可以调用相应脚本功能
            settings.UserAgent = "Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/49.0.2623.110 Safari/537.36 tbkbjs"; //49.0.2623.110
            CefSharp.Cef.Initialize(settings);
            //资源僵尸m2032解决方案
            Cef.EnableHighDPISupport();
            var serverScheme = "https";
            try
            {
                // Calls the test endpoint with isErrorToLogin false; any exception is caught, so a
                // failure here does not stop startup.
                var testRequest = new RestRequest("api/v1/test/testapi", Method.GET);
                BaseEntity<string> testResult = RestHelper.Instance
                    .Execute<BaseEntity<string>>(testRequest, isErrorToLogin: false);
                if (testResult == null || !testResult.IsSuccess)
                {
                    // A failed secure test keeps https: the server traffic is never downgraded to
                    // plain http.
                    serverScheme = "https";
                }
            }
            catch (Exception)
            {
                serverScheme = "https";
            }
            // Each occurrence of https in ServerHost is replaced with serverScheme, which every
            // path above leaves as https.
            Global.ServerHost = Global.ServerHost.Replace("https", serverScheme);
            // Run blocks until FrmMain closes; Environment.Exit then ends the process with the
            // current exit code, even if other foreground threads are still running.
            Application.Run(new FrmMain());
            System.Environment.Exit(System.Environment.ExitCode);
        }

        /// <summary>
        /// 备课小助手更新
        /// </summary>
        /// <param name="version"></param>
        public static void PCUpdate(mt_app_version version)
        {
            // StringToLong turns the versions into numbers so they compare numerically. Nothing
            // happens unless the current version is below CurrentVersion. If it is also below
            // MinimumVersion, the update is forced and the user only sees an OK box; otherwise a
            // Yes/No box decides. E.g. with converted values current 5 and newest 7, a minimum of
            // 6 forces the update, while a minimum of 4 asks.
            double curVersion = StringVersionHelper.StringToLong(GlobalConfig.Version);
            double newVersion = StringVersionHelper.StringToLong(version.CurrentVersion);
            double minimumVersion = StringVersionHelper.StringToLong(version.MinimumVersion);
            bool doupdate = false;
            if (curVersion < newVersion)
            {
                if (curVersion < minimumVersion)
                {
                    MessageBox.Show($"发现新版本[{version.CurrentVersion}]，现在需要立即升级？", "升级提示");
                    doupdate = true;
                }
                else
                {
                    string str = $"发现新版本[{version.CurrentVersion}]，现在是否立即升级？";
                    doupdate = (DialogResult.Yes == MessageBox.Show(
                        str,
                        "升级提示",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question));
                }

            }
            if (doupdate)
            {
                var updateinfo = new UpdateInfo()
                {
                    CurVersion = GlobalConfig.Version,
                    NewVersion = version.CurrentVersion,
                    Url = version.Url
                };
                // The JSON's double quotes become single quotes so the argument string holds none
                // that would be read as argument delimiters, e.g. {"Url":"x"} becomes {'Url':'x'}.
                string parm = Newtonsoft.Json.JsonConvert.SerializeObject(updateinfo);
                Process.Start(GlobalConfig.UpApp, parm.Replace("\"", "'"));
                // After the updater starts, pending messages are pumped, a 200 ms pause passes and
                // the message loop ends. Kill then ends this process at once, so control never
                // returns to Main.
                Application.DoEvents();
                Thread.Sleep(200);
                Application.ExitThread();
                Process.GetCurrentProcess().Kill();
                return;
            }
        }


        /// <summary>
        /// Fetches the ad package into ad.zip in the working directory, with up to three DownloadAd
        /// attempts, and unzips it only after one succeeds. Any old ad.zip is deleted first, so the
        /// first attempt starts from zero bytes. E.g. a failure then a success makes two calls;
        /// three failures skip unzipping.
        /// </summary>
        private static void UpdateAd(string adUrl)
        {
            string AdzipPath = string.Format("{0}/ad.zip", Environment.CurrentDirectory);
            if (System.IO.File.Exists(AdzipPath))
            {
                System.IO.File.Delete(AdzipPath);
            }
            var count = 0;
            // A failed try leaves a partial file: the next try goes on from it, and only a
            // finished download is unzipped.
            var done = false;
            do
            {
                done = DownloadAd(adUrl, AdzipPath);
                count++;
                if (done)
                {
                    break;
                }
            } while (count < 3);

            if (done)
            {
                UnZipAd(AdzipPath);
            }
        }

        /// <summary>
        /// Downloads adUrl into adFileName in ranged chunks of at most 1 MiB (stepSize * 1024
        /// bytes), appending to what the file already holds. Returns true once the file length
        /// reaches the end point. Any exception is logged and returns false, and bytes already
        /// flushed stay in the file.
        /// </summary>
        private static bool DownloadAd(string adUrl, string adFileName)
        {
            int stepSize = 1024;
            System.IO.FileStream streamFile = null;
            Stream streamWeb = null;
            try
            {

                byte[] btContent = new byte[stepSize * 1024];
                // Append mode puts the write position at the file's current end, so
                // streamFile.Length is also the offset of the next byte to request.
                streamFile = new System.IO.FileStream(adFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                int size = 0;
                // When the reported length is non-zero and the file already holds at least that
                // many bytes, nothing is requested.
                var fileLength = RestClientHelper.JudgeDownLoadFileOver(adUrl);
                long fileEndPoint = fileLength;
                //Start:判断是否下载完成
                //文件是否已完全下载
                if (fileEndPoint != 0)
                {
                    if (streamFile.Length >= fileEndPoint)
                    {
                        return true;
                    }
                }

                while (true)
                {
                    var getRequest = (HttpWebRequest)WebRequest.Create(adUrl);
                    // Each range runs from the current length to the smaller of one chunk's last
                    // byte and fileEndPoint - 1; e.g. with 3,000,000 bytes in total the ranges are
                    // 0-1048575, 1048576-2097151, then 2097152-2999999.
                    getRequest.AddRange(
                        streamFile.Length,
                        ((streamFile.Length + stepSize * 1024 - 1) >= (fileEndPoint - 1)) ?
                        fileEndPoint - 1 : streamFile.Length + stepSize * 1024 - 1
                    );
                    var response = getRequest.GetResponse();
                    // 获取剩余需要下载文件的流
                    using (streamWeb = response.GetResponseStream())
                    {
                        long contentLength = getRequest.GetResponse().ContentLength;
                        while ((size = streamWeb.Read(btContent, 0, btContent.Length)) > 0)
                        {
                            streamFile.Write(btContent, 0, size);
                            streamFile.Flush();
                            int progressStatus = Convert.ToInt32(streamFile.Length * 100 / fileLength);
                        }
                        //结束:保证完毕就退出
                        fileEndPoint = RestClientHelper.GetDownLoadFileLength(response.Headers["Content-Range"]);
                        if (fileEndPoint != 0)
                        {
                            if (streamFile.Length >= fileEndPoint)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
                return false;
            }
            finally
            {
                //关闭流
                if (streamWeb != null)
                {
                    try
                    {
                        streamWeb.Close();
                    }
                    catch (Exception ex)
                    {
                        NLogHelper.Error(ex.Message);
                    }
                }
                // The file stream is flushed and closed in every case, so the next attempt can
                // reopen it in append mode; close errors are only logged.
                if (streamFile != null)
                {
                    try
                    {
                        streamFile.Flush();
                        streamFile.Close();
                    }
                    catch (Exception ex)
                    {
                        NLogHelper.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the zip into the working directory. On success it deletes the zip and then
        /// every file in that directory with no extension, whether or not the file came from the
        /// zip; e.g. a file named LICENSE is removed while ad.txt stays. Delete errors are ignored,
        /// so a locked file silently stops the remaining deletions. On failure the zip is kept.
        /// </summary>
        private static void UnZipAd(string adFileName)
        {
            bool bSuc = UnZipHelper.UncompressFile(Environment.CurrentDirectory, adFileName);
            if (bSuc)
            {
                //删除
                try
                {
                    System.IO.File.Delete(adFileName);
                    foreach (var item in System.IO.Directory.GetFiles(Environment.CurrentDirectory))
                    {
                        if (!System.IO.Path.HasExtension(item))
                        {
                            System.IO.File.Delete(item);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        


        /// <summary>
        /// Logs the exception type, whether the runtime is terminating and the full exception text,
        /// then waits in two-second steps until glExitApp is true. Main sets it at its start, so
        /// the handler returns after the first check.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            NLogHelper.Error("CurrentDomain_UnhandledException : {0}", e.ExceptionObject.GetType());
            NLogHelper.Error("IsTerminating : " + e.IsTerminating);
            NLogHelper.Error(e.ExceptionObject.ToString());
            while (true)
            {
                if (glExitApp)
                {
                    NLogHelper.Info("ExitApp");
                    return;
                }
                Thread.Sleep(2 * 1000);
            }
        }

        /// <summary>
        /// Receives UI-thread exceptions under CatchException mode and logs the type, the current
        /// time and the stack trace; the app keeps running after it returns.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            NLogHelper.Error("CurrentDomain_UnhandledException : {0}", e.Exception.GetType());
            NLogHelper.Error("IsTerminating : " + DateTime.Now);
            NLogHelper.Error(e.Exception.StackTrace);
        }


        public static class SysDpi
        {
            public static float dpiX;
            public static float dpiY;
        }

        /// <summary>
        /// Removes every Click handler from fc by reflection. It reads the control's protected
        /// Events list, looks up Control's private static EventClick key, and removes each delegate
        /// in the combined handler one by one. Handlers of other events are untouched, and a
        /// control with no Click handler is left as it was.
        /// </summary>
        public static void RemoveEvent(Control fc)
        {
            System.ComponentModel.EventHandlerList list = (System.ComponentModel.EventHandlerList)fc.GetType().GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fc, null);// typeof(Control)
            System.Reflection.FieldInfo fieldInfo = typeof(Control).GetField("EventClick", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            Delegate _delegate = list[fieldInfo.GetValue(null)];
            if (_delegate != null)
            {
                Delegate[] eList = _delegate.GetInvocationList();
                foreach (Delegate remove in eList)
                {
                    list.RemoveHandler(fieldInfo.GetValue(null), remove);
                }
            }
        }
    }
}
