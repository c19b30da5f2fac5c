using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp;
using FENVELOR.Entity;
using FENVELOR.Profiles;
using FENVELOR.Resources;
using FENVELOR.Scan;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;
using Newtonsoft.Json;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The scan window opened on the main window logged in as teacher1, on the filled local database.</summary>
    [Collection("Global teacher")]
    public class ScanTests : IClassFixture<DBHelperTests.Dictionary>
    {
        static ScanTests()
        {
            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme { SchemeName = "jalrolin", SchemeHandlerFactory = new SchemeHandlerFactory() });
            Cef.Initialize(settings);
        }

        /// <summary>Waits (pumping the UI thread's messages) until done() holds, for at most 60 s.</summary>
        private static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>The main window logged in as teacher1, with the scan window opened on it as its button does.</summary>
        private static FrmScan OpenScan()
        {
            var main = new FrmMain();
            main.Show();
            Assert.Contains("\"IsSuccess\":true", main.mInteraction.dxLogin("teacher1", "123456", "false"));
            return main.OpenModule<FrmScan>();
        }

        [Fact]
        public void MouseScanReachesTheLocalListWithItsText()
        {
            // the scanner mouse's program puts each scan at this file (a path relative to the working
            // folder), its extension in capitals
            GlobalConfig.ScanImageFile = "mousescan/ScanImage.JPG";
            Directory.CreateDirectory("mousescan");
            var scan = new MemoryStream();
            using (var image = new Bitmap(700, 160))
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.DrawString("SCAN 2468", new Font(FontFamily.GenericSansSerif, 48), Brushes.Black, 20, 30);
                image.Save(scan, ImageFormat.Jpeg);
            }
            File.WriteAllBytes(GlobalConfig.ScanImageFile, new byte[scan.Length]);
            // the main window starts the watcher on that file
            FrmScan frmScan = OpenScan();
            // the new scan in one write, so that Mono's watcher reports one change
            using (var file = new FileStream(GlobalConfig.ScanImageFile, FileMode.Open, FileAccess.Write))
            {
                file.Write(scan.ToArray(), 0, (int)scan.Length);
            }
            WaitFor(() => ((string)frmScan.web.CallBoundMethod("dxweb", "dxGetScanList", "")).Contains("2468"));
            Assert.Contains("\"WordsLocal\":\"SCAN 2468\"", (string)frmScan.web.CallBoundMethod("dxweb", "dxGetScanList", ""));
        }

        [Fact]
        public void WordExportWritesTheContentOnTheTemplateOfItsSizeAndColumns()
        {
            FrmScan frmScan = OpenScan();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            SelfCenterTests.OnModal(() => frmScan.web.CallBoundMethod("dxweb", "dxExportWord", "{'Content':'<p>Export 1357</p>','Size':'A4','Columns':'2','CallBack':'exported'}"),
                dialog => SelfCenterTests.ChooseFile(dialog, file));
            Assert.Contains("word文件导出成功", frmScan.web.ExecutedScripts.Last());
            using (ZipArchive docx = ZipFile.OpenRead(file))
            {
                // the two-column A4 template, with the page's HTML in it
                Assert.Contains("w:num=\"2\"", new StreamReader(docx.GetEntry("word/document.xml").Open()).ReadToEnd());
                Assert.Contains("<p>Export 1357</p>", new StreamReader(docx.GetEntry("word/afchunk.mht").Open()).ReadToEnd());
            }
            File.Delete(file);
        }

        [Fact]
        public void CloudScanTextIsSavedLocallyAsItsText()
        {
            FrmScan frmScan = OpenScan();
            string txtUrl = string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount,
                StorageHelper.storageContainer.SchoolContainerName, Global.currentTeacher.Teacher.ID + "/scanimages/" + Guid.NewGuid() + ".txt");
            Assert.True(ScanStorageHelper.Instance.UpLoadTextBy(txtUrl, "扫描 2468"));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // the page names the cloud file by its address with a token
            SelfCenterTests.OnModal(() => frmScan.web.CallBoundMethod("dxweb", "dxMyTxtSave", txtUrl + StorageHelper.GetSchoolStorageSAS()),
                dialog => SelfCenterTests.ChooseFile(dialog, file));
            Assert.Equal("扫描 2468", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void EditedQuestionIsHandedToThePageAsOneStringWhateverItsText()
        {
            FrmScan frmScan = OpenScan();
            string question = JsonConvert.SerializeObject(new QuestionContent { Topic = "It's \\frac{1}{2}", callback = "changed" });
            frmScan.web.CallBoundMethod("dxweb", "dxChangeUrl", question);
            // the call's one argument is the question's JSON, quotes and backslashes escaped
            string argument = question.Replace("\\", "\\\\").Replace("'", "\\'");
            Assert.Equal("changed('" + argument + "');", frmScan.web.ExecutedScripts.Last());
        }

        [Fact]
        public void BasketKeepsAnAddedQuestionAndItsEmptying()
        {
            FrmScan frmScan = OpenScan();
            frmScan.web.CallBoundMethod("dxweb", "dxAddQuestion", JsonConvert.SerializeObject(new BasketAdd { QuestionTypeID = 3, Name = "解答题", Topic = "<p>2x + 3 = 11</p>" }));
            Basket basket = JsonConvert.DeserializeObject<Basket>(DBHelper.Instance.GetBasketContent("3012"));
            Assert.Contains(basket.Parts.Single(p => p.QuestionTypeID == 3).Questions, q => q.Topic == "<p>2x + 3 = 11</p>");

            // 清空 asks for confirmation: OK is pressed as soon as the message box is up
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Stop();
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            typeof(FrmScan).GetMethod("btnBasketEmpty_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmScan, new object[] { null, EventArgs.Empty });
            timer.Dispose();
            Assert.Empty(JsonConvert.DeserializeObject<Basket>(DBHelper.Instance.GetBasketContent("3012")).Parts);
        }
    }
}
