// Stand-in for Microsoft Word's automation library (Microsoft.Office.Interop.Word): only the members
// Html2DocxHelper calls. Word is not started; the document is read and written with the Open XML SDK.
// - Documents.Open reads the .docx (it must be a Word package) and keeps it in memory.
// - Document.SaveAs2 writes that package to the new path and records its page count in the extended
//   properties (docProps/app.xml, "Pages"), as Word does on saving. The altChunks stay as they are:
//   Word would turn them into its own paragraphs, this stand-in does not.
// - Document.ComputeStatistics(wdStatisticPages) gives the same page count.
// - Document.Close writes nothing: the stand-in never changes an opened document.
// Page count rule (no layout is done, so text running over a page adds no page):
//   1 + the page breaks the main document holds: each <w:br w:type="page"/>, each paragraph with
//   <w:pageBreakBefore/>, each section break (a <w:sectPr> in a paragraph) that is not continuous,
//   and, in the HTML of each altChunk of the body (MHT quoted-printable soft line breaks removed),
//   each CSS "page-break-before: always" or "page-break-after: always".
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdStatistic
    {
        wdStatisticPages = 2
    }

    public interface Application
    {
        Documents Documents { get; }
    }

    public class ApplicationClass : Application
    {
        private readonly Documents _documents = new Documents();

        public Documents Documents { get { return _documents; } }
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            byte[] package = File.ReadAllBytes((string)FileName);
            using (WordprocessingDocument.Open(new MemoryStream(package), false))
            {
            }
            return new Document(package);
        }
    }

    public interface _Document
    {
        void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);

        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);

        int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes);
    }

    public class Document : _Document
    {
        private static readonly Regex CssPageBreak = new Regex(@"page-break-(before|after)\s*:\s*always", RegexOptions.IgnoreCase);

        private byte[] _package;

        internal Document(byte[] package)
        {
            _package = package;
        }

        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            string path = (string)FileName;
            File.WriteAllBytes(path, _package);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, true))
            {
                ExtendedFilePropertiesPart app = doc.ExtendedFilePropertiesPart ?? doc.AddExtendedFilePropertiesPart();
                if (app.Properties == null)
                {
                    app.Properties = new Properties();
                }
                app.Properties.Pages = new Pages(CountPages(doc).ToString());
            }
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            _package = null;
        }

        public int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(new MemoryStream(_package), false))
            {
                return CountPages(doc);
            }
        }

        private static int CountPages(WordprocessingDocument doc)
        {
            MainDocumentPart main = doc.MainDocumentPart;
            Body body = main.Document.Body;
            int breaks = body.Descendants<Break>().Count(b => b.Type != null && b.Type.Value == BreakValues.Page)
                + body.Descendants<PageBreakBefore>().Count(p => p.Val == null || p.Val.Value)
                + body.Descendants<ParagraphProperties>().Select(p => p.GetFirstChild<SectionProperties>())
                    .Count(s => s != null && s.GetFirstChild<SectionType>()?.Val?.Value != SectionMarkValues.Continuous);
            foreach (AltChunk chunk in body.Descendants<AltChunk>())
            {
                using (StreamReader reader = new StreamReader(main.GetPartById(chunk.Id).GetStream()))
                {
                    breaks += CssPageBreak.Matches(reader.ReadToEnd().Replace("=\r\n", "")).Count;
                }
            }
            return breaks + 1;
        }
    }
}
