using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using FENVELOR.Utility;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The answer card's .docx (Html2DocxHelper with the Word, CDO and ADODB stand-ins).</summary>
    public partial class AnswerCardTests
    {
        [Fact]
        public void Covert2WordWritesAValidCardWithItsQrCodeAndPageCount()
        {
            string dir = CardDir();
            string qr = Path.Combine(dir, "QRCode.png");
            Assert.True(QrCodeHelper.CreateQrCode("20240012", qr));
            string body = CardHtml(dir, 1);
            string header = Path.Combine(dir, "header.html");
            Html2DocxHelper.SaveFile(header, "<p>header</p>");
            string docx = Path.Combine(dir, "card.docx");

            Assert.True(Html2DocxHelper.Covert2Word(body, header, header, header, docx, "A4", out string err, out string pages), err);

            Assert.Equal("2", pages);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
            {
                Assert.Empty(new OpenXmlValidator().Validate(doc).Select(e => e.Description));
                string mht = AltChunkText(doc);
                Assert.Contains("card-body", mht.Replace("=\r\n", ""));
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(qr)), mht.Replace("\r\n", ""));
            }
        }

        [Fact]
        public void Covert2WordA3CountsTwoPagesAsOneSheet()
        {
            string dir = CardDir();
            string body = CardHtml(dir, 2);
            string docx = Path.Combine(dir, "card.docx");
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            Assert.True(Html2DocxHelper.Covert2WordA3(body, docx, "A3", out string err, out string pages), err);

            Assert.Equal("2", pages);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
            {
                Assert.Contains("card-body", AltChunkText(doc).Replace("=\r\n", ""));
            }
        }

        private static string CardDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A card body with the given number of page breaks and the QR image.</summary>
        private static string CardHtml(string dir, int breaks)
        {
            string path = Path.Combine(dir, "body.html");
            string pages = string.Concat(Enumerable.Repeat("<div style=\"page-break-before: always\">题</div>", breaks));
            Html2DocxHelper.SaveFile(path, "<html><body><p>card-body</p><img src=\"./QRCode.png\"/>" + pages + "</body></html>");
            return path;
        }

        private static string AltChunkText(WordprocessingDocument doc)
        {
            AltChunk chunk = doc.MainDocumentPart.Document.Body.Descendants<AltChunk>().Single();
            using (StreamReader reader = new StreamReader(doc.MainDocumentPart.GetPartById(chunk.Id).GetStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
