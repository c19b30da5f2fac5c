/*
 * Checks that the answer-card window's page jobs produce a .docx. Each test opens FrmExamCreatCard
 * under an owner form and runs a dxweb job with JSON data. A timer answers the job's save dialog,
 * then dxFinish closes the window. The saved package is then read with the Open XML SDK, and the
 * page count the server recorded for the exam is fetched. The card body sits in the document as a
 * single altChunk. Its text wraps long lines with "=" plus CRLF and base64 data with plain CRLF,
 * so each search first removes those breaks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CefSharp.WinForms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using FENVELOR.Examination;
using FENVELOR.Utility;
using Newtonsoft.Json;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The answer card's .docx made by FrmExamCreatCard's jobs (Word, CDO and ADODB stand-ins).</summary>
    public partial class AnswerCardTests
    {
        [Fact]
        public void CreateDocxWritesTheCardWithItsQrCodeAndRecordsItsPages()
        {
            string examId = NewExamId();
            // CardHtml(1) holds one forced page break, so the body spans two Word pages; with no
            // template each page counts, giving the 2 checked next.
            string docx = CreateCard(examId, "dxCreateDocx", new { examID = examId, examName = "期中", content = CardHtml(1) });

            // The count comes from the server, so the job must have reported it there under this
            // exam id.
            Assert.Equal(2, RecordedPages(examId));
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
            {
                // Selecting the descriptions makes a failing assertion list every validation
                // error, not just say the sequence is non-empty.
                Assert.Empty(new OpenXmlValidator().Validate(doc).Select(e => e.Description));
                string mht = AltChunkText(doc);
                // Removing the soft breaks rejoins the marker text if the encoding split it across
                // lines.
                Assert.Contains("card-body", mht.Replace("=\r\n", ""));
                // The job writes the exam's QR image to card/<examId> under the working directory.
                // Its base64 must be embedded in the chunk, whose base64 lines are split by bare
                // CRLFs, hence all CRLFs are removed.
                byte[] qr = File.ReadAllBytes(Path.Combine(Environment.CurrentDirectory, "card", examId, "QRCode.png"));
                Assert.Contains(Convert.ToBase64String(qr), mht.Replace("\r\n", ""));
            }
        }

        /// <summary>On a template two Word pages are one sheet: three pages count as two.</summary>
        [Theory]
        [InlineData("dxCreateDocxA3", "A3")]
        [InlineData("dxCreateDocxA4", "A4")]
        public void CreateDocxOnATemplateCountsSheets(string job, string template)
        {
            string examId = NewExamId();
            // Two breaks give three Word pages; the template packs them two to a sheet, so 3 pages
            // become 2 sheets, and the server must record 2.
            string docx = CreateCard(examId, job, new { examID = examId, examName = "期中", content = CardHtml(2), template = template });

            Assert.Equal(2, RecordedPages(examId));
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
            {
                Assert.Contains("card-body", AltChunkText(doc).Replace("=\r\n", ""));
            }
        }

        [Fact]
        public void ABodyThatCannotBeReadFailsTheConversionWithItsReason()
        {
            // A fresh GUID name under the temp folder, so the file surely does not exist; it is
            // passed as every input.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
            string errInfo, pageCount;
            // The conversion must return false rather than throw, with the reason in errInfo.
            Assert.False(Html2DocxHelper.Covert2Word(missing, missing, missing, missing, Path.ChangeExtension(missing, ".docx"), "A4", out errInfo, out pageCount));
            Assert.Contains(Path.GetFileName(missing), errInfo);
        }

        private static string NewExamId()
        {
            // The card folder is resolved against the working directory, so it is pinned to the
            // test output folder before every card.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // A new GUID per test keeps each card's files and server record apart.
            return "exam-" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Opens the window as FrmMain does, runs the page's job with <paramref name="data"/>, saves to a new
        /// file through the job's save dialog, then closes the window with dxFinish. Returns the saved path.
        /// </summary>
        private static string CreateCard(string examId, string job, object data)
        {
            string docx = Path.Combine(Path.GetTempPath(), examId + ".docx");
            using (var owner = new Form())
            using (Timer timer = AnswerSaveDialog("期中", docx))
            {
                // examID is set before Show, so the page can read it through dxExamID as soon as
                // it loads.
                var form = new FrmExamCreatCard { examID = examId };
                form.Show(owner);
                ChromiumWebBrowser web = Web(form);
                Assert.Equal("{\"examID\":\"" + examId + "\"}", web.CallBoundMethod("dxweb", "dxExamID"));

                // The data goes over as JSON text, as the page would send it. The job must return
                // true, while its save dialog is filled in by the timer.
                Assert.True((bool)web.CallBoundMethod("dxweb", job, JsonConvert.SerializeObject(data)));

                // dxFinish must both close and dispose the window, as the next assertion requires.
                web.CallBoundMethod("dxweb", "dxFinish");
                Assert.True(form.IsDisposed);
            }
            return docx;
        }

        /// <summary>Types <paramref name="path"/> into the open save dialog's file-name box (it shows the exam name) and presses Save.</summary>
        private static Timer AnswerSaveDialog(string examName, string path)
        {
            // A WinForms timer ticks on the UI thread through whatever message loop runs,
            // including the modal save dialog's.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // The dialog is recognized by the combo box already holding the exam name as
                    // its suggested file name; any other open form is skipped.
                    ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == examName);
                    if (name != null)
                    {
                        // Stopping first keeps a later tick from typing into the dialog again
                        // while the click closes it.
                        timer.Stop();
                        name.Text = path;
                        dialog.AcceptButton.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            // The timer is returned so the caller's using block disposes it, even if no dialog
            // ever appeared.
            return timer;
        }

        private static int RecordedPages(string examId)
        {
            string reply = new WebClient().DownloadString(Global.ServerHost + "api/v1/exam/cardpages?examId=" + examId);
            // The reply's Data field holds the page count the job sent for the exam.
            return (int)Newtonsoft.Json.Linq.JObject.Parse(reply)["Data"];
        }

        /// <summary>A card body with the given number of page breaks and the exam's QR image beside it.</summary>
        private static string CardHtml(int breaks)
        {
            // Each div starts a new page, so n breaks make n + 1 pages.
            string pages = string.Concat(Enumerable.Repeat("<div style=\"page-break-before: always\">题</div>", breaks));
            // The image path is relative, so the job must put QRCode.png beside the HTML it
            // converts.
            return "<html><body><p>card-body</p><img src=\"./QRCode.png\"/>" + pages + "</body></html>";
        }

        private static string AltChunkText(WordprocessingDocument doc)
        {
            // Single() fails unless the body holds exactly one altChunk.
            AltChunk chunk = doc.MainDocumentPart.Document.Body.Descendants<AltChunk>().Single();
            // The chunk's relationship id names the part holding the card's text.
            using (StreamReader reader = new StreamReader(doc.MainDocumentPart.GetPartById(chunk.Id).GetStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
