/*
 * Drives FrmAssignment, opened through FrmMain as the main window opens it, by calling its page's
 * dxweb methods. Each test instance initializes Cef with the jalrolin scheme, sets a teacher in
 * school1 and opens a new window. Dialog tests use FromDialog: a timer waits for the modal window
 * the call opens, reads its page address and values, then closes it so the call can return.
 * Storage tests upload with doUpdateStudyFile and read the outcome from the last script the form
 * ran on the page, a callback given a JSON string.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using FENVELOR.Assignment;
using FENVELOR.Entity;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;
using Newtonsoft.Json;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The assignment window as the main window opens it, driven through its page's dxweb object.</summary>
    public class AssignmentTests
    {
        private readonly FrmAssignment form;
        private readonly ChromiumWebBrowser web;

        public AssignmentTests()
        {
            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme { SchemeName = "jalrolin", SchemeHandlerFactory = new SchemeHandlerFactory() });
            Cef.Initialize(settings);
            // The school id becomes the first segment of every uploaded file's key, as Upload
            // checks with "school1/studypackage/...".
            Global.currentTeacher = new TeacherLogin { SchoolID = "school1", Teacher = new TeacherEntity { ID = "teacher1" } };
            form = new FrmMain().OpenModule<FrmAssignment>();
            // The window's interaction browser is the page the tests call into and whose executed
            // scripts they read.
            web = form.mInteraction.m_chromeBrowser;
        }

        /// <summary>
        /// Runs the page's call, which ends in the modal dialog T; once it shows, reads its page
        /// address and what its page asks of dxweb, then closes it.
        /// </summary>
        private static string[] FromDialog<T>(Action call, params string[] methods) where T : Form
        {
            string[] seen = null;
            // Ticks every 50 ms in the modal dialog's message loop, since call() does not return
            // while the dialog is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Before the dialog exists the tick does nothing and waits for the next one.
                if (dialog == null) return;
                timer.Stop();
                // The dialog's browser sits in its first control.
                var page = dialog.Controls[0].Controls.OfType<ChromiumWebBrowser>().Single();
                // Convert.ToString turns numeric answers into text, so a copy count of 30 reads as
                // "30" alongside the address.
                seen = new[] { page.Address }.Concat(methods.Select(m => Convert.ToString(page.CallBoundMethod("dxweb", m)))).ToArray();
                dialog.Close();
            };
            timer.Start();
            // call() returns only after the tick has closed the dialog.
            call();
            timer.Dispose();
            // If no dialog of type T ever opened, nothing is read and the result is null.
            return seen;
        }

        [Fact]
        public void BatchCorrectingOpensOnItsPageWithThePagesValuesThenTheListReloads()
        {
            string[] seen = FromDialog<FrmAssignmentCorrect>(() => web.CallBoundMethod("dxweb", "dxShowBatch", "ta7", 30, 2),
                "dxGetTeacherAssignmentID", "dxGetCopyCount", "dxGetQueSource");
            Assert.Equal(new[] { SchemeUrl.Url_assignment_CorrectedBatchwork, "ta7", "30", "2" }, seen);
            // Closing the batch dialog reloads the assignment list, so the main page ends on the
            // list address.
            Assert.Equal(SchemeUrl.Url_assignmentCorrect_list, web.Address);
        }

        [Fact]
        public void StatOpensOnItsPageWithThePagesValues()
        {
            string[] seen = FromDialog<FrmAssignmentStat>(() => web.CallBoundMethod("dxweb", "dxShowAssignmentStat", "a1", "第一单元", "3"),
                "dxGetAssignmentID", "dxGetAssignmentName", "dxGetAssignmentType");
            Assert.Equal(new[] { SchemeUrl.Url_assignment_stat, "a1", "第一单元", "3" }, seen);
        }

        [Fact]
        public void ViewOpensOnItsPageWithThePagesValues()
        {
            string[] seen = FromDialog<FrmAssignmentView>(() => web.CallBoundMethod("dxweb", "dxViewAssignment", "a2", "第二单元"),
                "dxGetAssignmentID", "dxGetAssignmentName");
            Assert.Equal(new[] { SchemeUrl.Url_assignment_view, "a2", "第二单元" }, seen);
        }

        /// <summary>The result the last script handed to the page's callback.</summary>
        private AzureFileOperEntity LastCallback(string callback)
        {
            // Only the most recent script is examined, so this must follow the call directly.
            string script = web.ExecutedScripts.Last();
            Assert.StartsWith(callback + "(", script);
            // The callback's name and opening bracket and the closing bracket are cut off. For
            // uploaded("…"), the quoted literal is what remains.
            string literal = script.Substring(callback.Length + 1, script.Length - callback.Length - 2);
            // The first pass unquotes the JavaScript string literal to JSON text; the second reads
            // the entity from it.
            return JsonConvert.DeserializeObject<AzureFileOperEntity>(JsonConvert.DeserializeObject<string>(literal));
        }

        /// <summary>Uploads a local file as the file dialog hands it over; returns its address on OBS.</summary>
        private string Upload(byte[] content)
        {
            // sSelectFile is set as the file dialog would set it, to a new PDF path under temp.
            form.sSelectFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllBytes(form.sSelectFile, content);
            form.doUpdateStudyFile("uploaded", "pkg1", "doc1");
            // The upload has already read the file, so the local copy can go.
            File.Delete(form.sSelectFile);
            AzureFileOperEntity result = LastCallback("uploaded");
            Assert.True(result.IsSuccess);
            Assert.StartsWith("school1/studypackage/pkg1/doc1/", result.FileUrl);
            // FileUrl is a key relative to the school's OBS start address; joined, they form a
            // downloadable URL.
            return HuaweiObs.getHWSchoolStart() + result.FileUrl;
        }

        [Fact]
        public void StudyPackageFilesAreStoredOnObsAndDeletedWithSuccess()
        {
            // Random GUID bytes make each file's content unique, so each download proves which
            // file came back.
            byte[] first = Guid.NewGuid().ToByteArray(), second = Guid.NewGuid().ToByteArray();
            string firstUrl = Upload(first), secondUrl = Upload(second);
            Assert.Equal(first, new WebClient().DownloadData(firstUrl));
            Assert.Equal(second, new WebClient().DownloadData(secondUrl));

            // Deletes the first uploaded resource by its recorded FileName; its URL must then fail
            // to download.
            web.CallBoundMethod("dxweb", "dxDeleteFileByHuawei", "deleted", form.resourcesList[0].FileName);
            Assert.True(LastCallback("deleted").IsSuccess);
            Assert.Throws<WebException>(() => new WebClient().DownloadData(firstUrl));

            // dxClearFile removes the remaining upload and must leave resourcesList empty.
            web.CallBoundMethod("dxweb", "dxClearFile", "cleared");
            Assert.True(LastCallback("cleared").IsSuccess);
            Assert.Throws<WebException>(() => new WebClient().DownloadData(secondUrl));
            Assert.Empty(form.resourcesList);
        }

        [Fact]
        public void MissingFileIsReportedOnceAndNotUploaded()
        {
            // The path is never written, so no file exists to upload.
            form.sSelectFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            int before = web.ExecutedScripts.Count;
            form.doUpdateStudyFile("uploaded", "pkg1", "doc1");
            // Exactly one script must run: the failure callback, with 'true' as its first
            // argument.
            Assert.Equal(before + 1, web.ExecutedScripts.Count);
            Assert.StartsWith("uploaded('true',", web.ExecutedScripts.Last());
            Assert.Empty(form.resourcesList);
        }
    }
}
