/*
 * Converts HTML files into Word .docx documents: the body (and, in Covert2Word, three page
 * headers) are packed as MHT and embedded as altChunk imports, a page-number footer is built in
 * code, and Word is driven over COM where a page count is needed. Each public entry point follows
 * the same path. downAzureFile first rewrites the body HTML's blob image links to local copies,
 * except in the template-path Html2Word overload. GenerateAltChunk then calls ConvertHtmlToMht,
 * feeds the MHT into the package and deletes the temporary file. The header and footer ids are
 * shared between the parts added in Covert2Word and the references built in
 * GenerateMainDocumentPart, so they must stay in step.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;
using Word = Microsoft.Office.Interop.Word;
using ADODB;
using System.Reflection;

namespace FENVELOR.Utility
{
    /// <summary>
    /// Html -> Docx 帮助类
    /// </summary>
    public class Html2DocxHelper
    {
        /// <summary>
        /// Relationship ids for the three header parts; GenerateMainDocumentPart references the
        /// same strings from the section properties, so a header part is only used if its id here
        /// matches.
        /// </summary>
        public static string Word_Header_First = "Flag_Header_First";
        public static string Word_Header_Even = "Flag_Header_Even";
        public static string Word_Header_Default = "Flag_Header_Default";

        /// <summary>
        /// Relationship ids for the three footer parts, paired with the header ids above in the
        /// section properties.
        /// </summary>
        public static string Word_Footer_First = "Flag_Footer_First";
        public static string Word_Footer_Even = "Flag_Footer_Even";
        public static string Word_Footer_Default = "Flag_Footer_Default";

        /// <summary>
        /// 把html转换为格式为Docx的文档，有页眉和页脚
        /// </summary>
        /// <param name="htmlBody">HTML（文档主体）所在的物理路径</param>
        /// <param name="htmlFirst">首页的页眉文件的物理路径</param>
        /// <param name="htmlEven">偶数页的页眉文件的物理路径</param>
        /// <param name="htmlOdd">奇数页的页眉文件的物理路径</param>
        /// <param name="docxSavePath">输出的文件物理路径</param>
        /// <param name="paperSize">输出的文件纸张规格(A4, B4, 16K2)</param>
        /// <param name="errInfo">错误信息</param>
        /// <param name="pageCount">生成的文档的总页数</param>
        /// <returns>成功(true);失败(false)</returns>
        public static bool Covert2Word(string htmlBody, string htmlFirst, string htmlEven, string htmlOdd,
            string docxSavePath, string paperSize, out string errInfo, out string pageCount)
        {
            WordprocessingDocument wordDoc = null;
            //定义一个bool变量方便返回
            bool flag = false;

            // pageCount stays "0" on every path that returns false, because it is only overwritten
            // after Word has saved the final file.
            pageCount = "0";

            try
            {
                // Image URLs in the body HTML are swapped for local copies before conversion, so the
                // MHT built from that HTML can embed the images. This rewrites the HTML file itself.
                // The header HTML files are not processed here. A body that cannot be read fails
                // the conversion with errInfo.
                downAzureFile(htmlBody);
                //取得所在的目录
                string htmlDir = System.IO.Path.GetDirectoryName(htmlBody) + "\\";
                //输出文件
                string docxTempFile = htmlDir + System.IO.Path.GetFileName(docxSavePath).Replace(".", "_temp.");

                //创建文件
                using (wordDoc = WordprocessingDocument.Create(docxTempFile, WordprocessingDocumentType.Document))
                {
                    //增加主体
                    MainDocumentPart mainPart = wordDoc.AddMainDocumentPart();
                    //生成主体
                    GenerateMainDocumentPart(paperSize).Save(mainPart);
                    //生成设置
                    DocumentSettingsPart settingPart = mainPart.AddNewPart<DocumentSettingsPart>("rId1");
                    // The settings part carries EvenAndOddHeaders, without which the Even header
                    // and footer would be ignored; its id "rId1" must not clash with the header
                    // and footer ids added below.
                    GenerateDocumentSettingsPart().Save(settingPart);

                    //errInfo存放错误信息
                    errInfo = "";

                    //生成文档主体
                    string tempMhtPath = htmlDir + GetRandNumber() + "body.mht";//临时文件
                    // Kind 1 attaches the MHT import to the main part; on any failure
                    // GenerateAltChunk returns null and has already set errInfo.
                    AltChunk bodyChunk = GenerateAltChunk(1, mainPart, htmlBody, tempMhtPath, out errInfo);

                    //如果 文档主体 生成失败
                    if (bodyChunk == null)
                    {
                        // Returns false with errInfo from GenerateAltChunk; pageCount is still
                        // "0".
                        return flag;
                    }

                    //添加到文档中（在节属性之前，节属性须是正文的最后一项）
                    mainPart.Document.Body.InsertBefore(bodyChunk, mainPart.Document.Body.GetFirstChild<SectionProperties>());

                    #region 生成页眉部分
                    //生成首页页眉
                    tempMhtPath = htmlDir + GetRandNumber() + "headfirst.mht";
                    // Added under Word_Header_First so the First header reference in the section
                    // properties resolves to this part; TitlePage in the section makes Word use it
                    // on page one.
                    HeaderPart headPartFirst = mainPart.AddNewPart<HeaderPart>(Word_Header_First);
                    Header headerFirst = new Header();

                    // Kind 2 attaches the import to the header part itself, so each header owns
                    // its own "headAltChunkId" relationship and the same id can repeat across the
                    // three headers.
                    AltChunk htmlHeadFirstAltChunk = GenerateAltChunk(2, headPartFirst, htmlFirst, tempMhtPath, out errInfo);
                    headerFirst.AppendChild(htmlHeadFirstAltChunk);
                    //保存
                    headerFirst.Save(headPartFirst);

                    //生成奇数页的页眉
                    tempMhtPath = htmlDir + GetRandNumber() + "headerodd.mht";
                    // Odd pages use the Default header type, which is why the odd-page HTML goes
                    // under Word_Header_Default.
                    HeaderPart headPartOdd = mainPart.AddNewPart<HeaderPart>(Word_Header_Default);
                    Header headerOdd = new Header();

                    AltChunk htmlHeadOddAltChunk = GenerateAltChunk(2, headPartOdd, htmlOdd, tempMhtPath, out errInfo);
                    headerOdd.AppendChild(htmlHeadOddAltChunk);
                    //保存
                    headerOdd.Save(headPartOdd);

                    //偶数页的页眉
                    tempMhtPath = htmlDir + GetRandNumber() + "headereven.mht";
                    HeaderPart headPartEven = mainPart.AddNewPart<HeaderPart>(Word_Header_Even);
                    Header headerEven = new Header();

                    AltChunk htmlHeadEvenAltChunk = GenerateAltChunk(2, headPartEven, htmlEven, tempMhtPath, out errInfo);
                    headerEven.AppendChild(htmlHeadEvenAltChunk);
                    //保存
                    headerEven.Save(headPartEven);

                    #endregion

                    #region 生成页脚部分
                    // One Footer element holds a three-cell table with the page number, built once
                    // and reused for first, even and odd pages.
                    var footer = GeneratePageFooterPart();

                    //首页的页脚
                    FooterPart footPartFirst = mainPart.AddNewPart<FooterPart>(Word_Footer_First);
                    // Save serializes the element into the given part, so saving the same Footer
                    // three times gives three identical footer parts.
                    footer.Save(footPartFirst);

                    //偶数页的页脚
                    FooterPart footPartEven = mainPart.AddNewPart<FooterPart>(Word_Footer_Even);
                    footer.Save(footPartEven);

                    //奇数页的页脚
                    FooterPart footPartOdd = mainPart.AddNewPart<FooterPart>(Word_Footer_Default);
                    footer.Save(footPartOdd);
                    #endregion
                }

                // COM interop needs every optional argument passed by reference; Missing.Value
                // asks Word to use its own default for each.
                object missing = System.Reflection.Missing.Value;
                object filename = docxTempFile;

                //把生成的的文档再重新整理一遍，变成新的文档
                Word.Document wordDocNew = new Word.ApplicationClass().Documents.Open(ref filename, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                // Word opens the temporary package, importing the MHT altChunks as it loads, and
                // SaveAs2 writes the result under the caller's docxSavePath.
                object docxSaveFile = docxSavePath;
                object saveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
                wordDocNew.SaveAs2(ref docxSaveFile, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);
                // The temporary document is closed without saving, since its content now lives in
                // docxSavePath.
                wordDocNew.Close(ref saveChanges, ref missing, ref missing);

                //获取总页数
                using (WordprocessingDocument wordprocessingDocument = WordprocessingDocument.Open(docxSavePath, false))
                {
                    // The page count is read from the extended file properties that Word wrote
                    // during SaveAs2, so it is only available after that save.
                    pageCount = wordprocessingDocument.ExtendedFilePropertiesPart.Properties.Pages.Text;
                }

                //删除临时文件
                DeleteFile(docxTempFile);

                //如果没有错误，返回true，告知成功
                flag = true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from Word or from a missing extended-properties
                // part, is returned as text with its stack trace and the method reports false.
                errInfo = "HtmlToDocx 报异常了：" + ex.ToString();
            }
            return flag;
        }

        /// <summary>
        /// Builds the body into a copy of a named card template instead of a new package, then asks
        /// Word for the page count and reports it as sheets, two pages to a sheet.
        /// </summary>
        public static bool Covert2WordA3(string htmlBody, string docxSavePath, string template, out string errInfo, out string pageCount)
        {
            pageCount = "0";
            // The template is looked up by name under Templates\Card in the current working
            // directory, e.g. template "X" resolves to "<cwd>\Templates\Card\X.docx".
            string templateFile = string.Format(@"{0}\Templates\Card\{1}.docx", Environment.CurrentDirectory, template);
            if (!File.Exists(templateFile))
            {
                errInfo = "未找到指定的答题卡模板文件。";
                return false;
            }

            WordprocessingDocument wordDoc = null;
            //定义一个bool变量方便返回
            bool flag = false;

            try
            {
                // Rewrites image links in the body HTML before conversion, as in Covert2Word; no
                // headers or footers are generated here, so those come from the template.
                downAzureFile(htmlBody);
                //取得所在的目录
                string htmlDir = System.IO.Path.GetDirectoryName(htmlBody) + "\\";
                //输出文件
                File.Copy(templateFile, docxSavePath, true);

                //创建文件
                using (wordDoc = WordprocessingDocument.Open(docxSavePath, true))
                {
                    //增加主体
                    MainDocumentPart mainPart = wordDoc.MainDocumentPart;

                    //errInfo存放错误信息
                    errInfo = "";

                    //生成文档主体
                    string tempMhtPath = htmlDir + GetRandNumber() + "body.mht";//临时文件
                    // The template is copied over docxSavePath first and edited in place, so a
                    // failure after the copy leaves the template copy at the output path.
                    AltChunk bodyChunk = GenerateAltChunk(1, mainPart, htmlBody, tempMhtPath, out errInfo);

                    //如果 文档主体 生成失败
                    if (bodyChunk == null)
                    {
                        return flag;
                    }

                    //添加到文档中（在节属性之前，节属性须是正文的最后一项）
                    mainPart.Document.Body.InsertBefore(bodyChunk, mainPart.Document.Body.GetFirstChild<SectionProperties>());
                }

                object includeFootnotes = System.Reflection.Missing.Value;
                object docxfile = docxSavePath;
                object def_missing = System.Reflection.Missing.Value;
                // Word is used here only to paginate the document; the file itself is not saved
                // again by Word.
                Word.Application wordApp = new Word.ApplicationClass();
                Word.Document mwddoc = wordApp.Documents.Open(ref docxfile, ref def_missing, ref def_missing, ref def_missing, ref def_missing,
                    ref def_missing, ref def_missing, ref def_missing, ref def_missing, ref def_missing, ref def_missing, ref def_missing,
                    ref def_missing, ref def_missing, ref def_missing, ref def_missing);
                // ComputeStatistics with wdStatisticPages makes Word lay out the document and
                // return its total page count.
                int wordPageCount = mwddoc.ComputeStatistics(Word.WdStatistic.wdStatisticPages, ref includeFootnotes);
                // Two pages per sheet, rounded up: 5 pages give Ceiling(2.5) = 3 sheets, 4 pages
                // give 2.
                int sheetCount = (int)Math.Ceiling((double)wordPageCount / 2);
                pageCount = sheetCount.ToString();

                object optional = Type.Missing;

                // Close gets Missing for its save option, so no explicit save is requested.
                mwddoc.Close(ref optional, ref optional, ref optional);//关闭 wdoc

                //如果没有错误，返回true，告知成功
                flag = true;
            }
            catch (Exception ex)
            {
                errInfo = "HtmlToDocx 报异常了：" + ex.ToString();
            }
            return flag;
        }

        /// <summary>
        /// Inserts the body HTML into a copy of the fixed A4Html.docx template and then opens and
        /// closes the result in Word; no page count is produced.
        /// </summary>
        public static bool Html2Word(string htmlBody, string docxSavePath, out string errInfo)
        {
            // The template path is fixed under Templates\Card in the current working directory,
            // and its absence is reported before any file is touched.
            string templateFile = string.Format(@"{0}\Templates\Card\A4Html.docx", Environment.CurrentDirectory);
            if (!File.Exists(templateFile))
            {
                errInfo = "未找到Word输出模板文件。";
                return false;
            }

            WordprocessingDocument wordDoc = null;
            //定义一个bool变量方便返回
            bool flag = false;

            try
            {
                downAzureFile(htmlBody);
                //取得所在的目录
                string htmlDir = System.IO.Path.GetDirectoryName(htmlBody) + "\\";
                //输出文件
                File.Copy(templateFile, docxSavePath, true);

                //创建文件
                using (wordDoc = WordprocessingDocument.Open(docxSavePath, true))
                {
                    //增加主体
                    MainDocumentPart mainPart = wordDoc.MainDocumentPart;

                    //errInfo存放错误信息
                    errInfo = "";

                    //生成文档主体
                    string tempMhtPath = htmlDir + GetRandNumber() + "body.mht";//临时文件
                    // Unlike the other paths, the chunk is appended at the end of the body instead
                    // of before the section properties.
                    AltChunk bodyChunk = GenerateAltChunk(1, mainPart, htmlBody, tempMhtPath, out errInfo);

                    //如果 文档主体 生成失败
                    if (bodyChunk == null)
                    {
                        return flag;
                    }

                    //添加到文档中
                    mainPart.Document.Body.AppendChild(bodyChunk);
                }

                // The finished file is opened in Word and closed again, with every Close argument
                // left Missing.
                object flag_missing = System.Reflection.Missing.Value;
                object docxfile = docxSavePath;
                //用Word打开生成的文档
                Microsoft.Office.Interop.Word.Document doc1 =
                    new Microsoft.Office.Interop.Word.ApplicationClass().Documents.Open(
                    ref docxfile, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing,
                    ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing, ref flag_missing);

                object saveChanges = System.Reflection.Missing.Value;
                object originalFormat = System.Reflection.Missing.Value;
                object routeDocument = System.Reflection.Missing.Value;

                ((Microsoft.Office.Interop.Word._Document)doc1).Close(ref saveChanges, ref originalFormat, ref routeDocument);

                //如果没有错误，返回true，告知成功
                flag = true;
            }
            catch (Exception ex)
            {
                errInfo = "HtmlToDocx 报异常了：" + ex.ToString();
            }
            return flag;
        }

        /// <summary>
        /// Takes the template as a full path and does neither the image-link rewrite nor the Word
        /// pass; the output is the template copy with the body altChunk appended.
        /// </summary>
        public static bool Html2Word(string htmlBody, string docxSavePath, string template, out string errInfo)
        {
            // A missing template is reported before anything is copied, so docxSavePath is left
            // untouched in that case.
            if (!File.Exists(template))
            {
                errInfo = "未找到Word输出模板文件。";
                return false;
            }

            WordprocessingDocument wordDoc = null;
            //定义一个bool变量方便返回
            bool flag = false;

            try
            {
                //取得所在的目录
                string htmlDir = System.IO.Path.GetDirectoryName(htmlBody) + "\\";
                //输出文件
                File.Copy(template, docxSavePath, true);

                //创建文件
                using (wordDoc = WordprocessingDocument.Open(docxSavePath, true))
                {
                    //增加主体
                    MainDocumentPart mainPart = wordDoc.MainDocumentPart;

                    //errInfo存放错误信息
                    errInfo = "";

                    //生成文档主体
                    string tempMhtPath = htmlDir + GetRandNumber() + "body.mht";//临时文件
                    AltChunk bodyChunk = GenerateAltChunk(1, mainPart, htmlBody, tempMhtPath, out errInfo);

                    //如果 文档主体 生成失败
                    if (bodyChunk == null)
                    {
                        return flag;
                    }

                    //添加到文档中
                    mainPart.Document.Body.AppendChild(bodyChunk);
                }
                //如果没有错误，返回true，告知成功
                flag = true;
            }
            catch (Exception ex)
            {
                errInfo = "HtmlToDocx 报异常了：" + ex.ToString();
            }
            return flag;
        }

        /// <summary>
        /// 生成页脚部分
        /// </summary>
        /// <returns></returns>
        private static Footer GeneratePageFooterPart()
        {

            // The footer body is a content-control block holding a borderless three-column table
            // and then an empty centred paragraph.
            Footer footerPart1 = new Footer();

            SdtBlock sdtBlock1 = new SdtBlock();

            SdtContentBlock sdtContentBlock1 = new SdtContentBlock();

            Paragraph paragraph1 = new Paragraph();
            // The page-number table, then this centred paragraph, sit inside a content-control
            // block.
            paragraph1.Append(new ParagraphProperties(new Justification() { Val = JustificationValues.Center }));

            // BorderValues.None on every edge and inner line makes the table invisible, so the
            // Size of 2 has no visible effect.
            BorderValues borderValues = BorderValues.None;

            Table table = new Table();
            // A Pct width of 5000 is counted in fiftieths of a percent, so the table spans the
            // full text width.
            TableProperties tableProperties = new TableProperties(
    new Wordprocessing.TableStyle() { Val = "2" },
    new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct },
                new TableBorders(
                new TopBorder() { Val = new EnumValue<BorderValues>(borderValues), Size = 2u },
                new LeftBorder() { Val = new EnumValue<BorderValues>(borderValues), Size = 2u },
                new BottomBorder() { Val = new EnumValue<BorderValues>(borderValues), Size = 2u },
                new RightBorder() { Val = new EnumValue<BorderValues>(borderValues), Size = 2u },
                new InsideHorizontalBorder() { Val = new EnumValue<BorderValues>(borderValues), Size = 2u },
                new InsideVerticalBorder() { Val = new EnumValue<BorderValues>(borderValues), Size = 2u }

            )
    );

            table.Append(tableProperties);
            // Three grid columns match the three cells created per row in the loop below.
            table.Append(new TableGrid(new GridColumn(), new GridColumn(), new GridColumn()));

            TableRow row = new TableRow();
            for (int i = 0; i < 3; i++)
            {
                TableCell cell = new TableCell();
                // The config flag is read once per cell; only the exact text "true", in any letter
                // case, counts as set.
                bool isUseKKLName = ConfigHelper.GetAppConfig("KKL_NAME").ToLower() == "true";
                // With the flag set, the outer cells (i 0 and 2) get a solid block character
                // aligned left and right, and only the middle cell shows the page number;
                // otherwise all three cells show it.
                if ((i == 0 || i == 2) && isUseKKLName)
                {
                    Wordprocessing.Run run3 = new Wordprocessing.Run();
                    Wordprocessing.RunProperties runPr = new Wordprocessing.RunProperties();
                    RunFonts runFonts1 = new RunFonts();
                    runFonts1.EastAsia = "宋体";
                    FontSize fontSize1 = new FontSize();
                    // FontSize is measured in half-points, so "24" gives a 12-point block
                    // character.
                    fontSize1.Val = "24";
                    Color color1 = new Color() { Val = "black" };
                    runPr.Append(runFonts1);
                    runPr.Append(fontSize1);
                    runPr.Append(color1);

                    run3.Append(runPr);
                    run3.Append(new Text("█"));
                    // The empty cell created at the top of the loop is replaced by a cell already
                    // holding the aligned paragraph.
                    cell = new TableCell(new Paragraph(new ParagraphProperties(new Justification() { Val = i == 0 ? JustificationValues.Left : JustificationValues.Right }), run3));
                }
                else
                {
                    // Each field is written as four runs in order: Begin, the field code,
                    // Separate, End; with nothing cached between Separate and End, Word fills in
                    // the value when it updates the field.
                    Paragraph pr = new Paragraph(new ParagraphProperties(new Justification() { Val = JustificationValues.Center }));
                    Wordprocessing.Run run1 = new Wordprocessing.Run();
                    // The PAGE field yields the current page number, e.g. the footer reads "3 /
                    // 10" on page 3 of 10.
                    Wordprocessing.FieldChar fieldChar1 = new Wordprocessing.FieldChar() { FieldCharType = Wordprocessing.FieldCharValues.Begin };
                    run1.Append(fieldChar1);
                    pr.Append(run1);

                    Wordprocessing.Run run2 = new Wordprocessing.Run();
                    Wordprocessing.FieldCode fieldCode1 = new Wordprocessing.FieldCode() { Space = SpaceProcessingModeValues.Preserve };
                    fieldCode1.Text = "PAGE";
                    run2.Append(fieldCode1);
                    pr.Append(run2);

                    Wordprocessing.Run run3 = new Wordprocessing.Run();
                    Wordprocessing.FieldChar fieldChar2 = new Wordprocessing.FieldChar() { FieldCharType = Wordprocessing.FieldCharValues.Separate };
                    run3.Append(fieldChar2);
                    pr.Append(run3);

                    Wordprocessing.Run run4 = new Wordprocessing.Run();
                    Wordprocessing.FieldChar fieldChar3 = new Wordprocessing.FieldChar() { FieldCharType = Wordprocessing.FieldCharValues.End };
                    run4.Append(fieldChar3);
                    pr.Append(run4);

                    Wordprocessing.Run run5 = new Wordprocessing.Run();
                    // Space Preserve keeps the spaces around the slash, which would otherwise be
                    // trimmed from the text.
                    Wordprocessing.Text text1 = new Wordprocessing.Text() { Text = " / " };
                    text1.Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve;
                    run5.Append(text1);
                    pr.Append(run5);

                    Wordprocessing.Run run6 = new Wordprocessing.Run();
                    Wordprocessing.FieldChar fieldChar4 = new Wordprocessing.FieldChar() { FieldCharType = Wordprocessing.FieldCharValues.Begin };
                    run6.Append(fieldChar4);
                    pr.Append(run6);

                    Wordprocessing.Run run7 = new Wordprocessing.Run();
                    Wordprocessing.FieldCode fieldCode2 = new Wordprocessing.FieldCode() { Space = SpaceProcessingModeValues.Preserve };
                    // NUMPAGES yields the total page count of the document.
                    fieldCode2.Text = "NUMPAGES";
                    run7.Append(fieldCode2);
                    pr.Append(run7);

                    Wordprocessing.Run run8 = new Wordprocessing.Run();
                    Wordprocessing.FieldChar fieldChar5 = new Wordprocessing.FieldChar() { FieldCharType = Wordprocessing.FieldCharValues.Separate };
                    run8.Append(fieldChar5);
                    pr.Append(run8);

                    Wordprocessing.Run run9 = new Wordprocessing.Run();
                    Wordprocessing.FieldChar fieldChar6 = new Wordprocessing.FieldChar() { FieldCharType = Wordprocessing.FieldCharValues.End };
                    run9.Append(fieldChar6);
                    pr.Append(run9);
                    // Only this branch appends to the empty cell; the other branch builds a new
                    // cell with its content.
                    cell.Append(pr);
                }

                row.Append(cell);
            }
            table.Append(row);
            // The table comes first and the centred paragraph after it inside the content control,
            // which matches their order in the footer.
            sdtContentBlock1.Append(table);
            sdtContentBlock1.Append(paragraph1);
            sdtBlock1.Append(sdtContentBlock1);
            footerPart1.Append(sdtBlock1);
            return footerPart1;
        }

        /// <summary>
        /// 生成主体对象
        /// </summary>
        /// <returns>主体对象</returns>
        private static Document GenerateMainDocumentPart(string paperSize)
        {
            // The six references tie header and footer types to the relationship ids used when
            // Covert2Word adds the parts; a mismatch would leave that page type without its header
            // or footer.
            SectionProperties sectionProperties1 = new SectionProperties(
                new HeaderReference() { Type = HeaderFooterValues.First, Id = Word_Header_First },
                new FooterReference() { Type = HeaderFooterValues.First, Id = Word_Footer_First },
                new HeaderReference() { Type = HeaderFooterValues.Even, Id = Word_Header_Even },
                new FooterReference() { Type = HeaderFooterValues.Even, Id = Word_Footer_Even },
                new HeaderReference() { Type = HeaderFooterValues.Default, Id = Word_Header_Default },
                new FooterReference() { Type = HeaderFooterValues.Default, Id = Word_Footer_Default });

            PageSize pageSize = new PageSize();
            PageMargin pageMargin = new PageMargin();
            // Called with isHorizontal false, so the body always comes out portrait.
            GetPageSetting(paperSize, false, ref pageSize, ref pageMargin);
            // PageSize and PageMargin follow the references in the section, and TitlePage switches
            // on the separate first-page header and footer.
            sectionProperties1.Append(pageSize, pageMargin, new TitlePage());

            Document document = new Document(new Body(sectionProperties1));
            return document;
        }

        /// <summary>
        /// 获取页面设置
        /// </summary>
        /// <param name="paperSize">纸张大小(A4, B4, 16K2)</param>
        /// <param name="isHorizontal">是否横向</param>
        /// <param name="pageSize">纸张大小设置</param>
        /// <param name="pageMargin">页边距设置</param>
        private static void GetPageSetting(string paperSize, bool isHorizontal, ref PageSize pageSize, ref PageMargin pageMargin)
        {
            //统一大写
            paperSize = paperSize.ToUpper();

            // Sizes and margins are in twentieths of a point, as OpenXML page settings are; these
            // defaults also serve any paper name not matched below.
            UInt32Value width = 15840, height = 12240;
            int marginTopBottom = 580;
            UInt32Value marginLeft = 360, marginRight = 360;
            // The names are compared after ToUpper, so "a4" and "A4" pick the same size; the sizes
            // are given landscape, wider than tall.
            if (paperSize == "A4")
            {
                width = 16840;
                height = 11905;
            }
            else if (paperSize == "B4")
            {
                width = 20636;
                height = 14570;
            }
            else if (paperSize == "16K2")
            {
                width = 14742;
                height = 10433;
            }
            else
            {
                width = 15840;
                height = 12240;
            }

            // For portrait the pair is swapped: A4's 16840 by 11905 becomes width 11905, height
            // 16840.
            if (!isHorizontal)
            {
                //如果不 横向
                UInt32Value tempValue = width;
                width = height;
                height = tempValue;
            }
            pageSize.Width = width;
            pageSize.Height = height;
            // The orientation flag follows isHorizontal, in step with the width and height swap
            // above.
            pageSize.Orient = new EnumValue<PageOrientationValues>(isHorizontal ? PageOrientationValues.Landscape : PageOrientationValues.Portrait);
            pageMargin.Top = marginTopBottom;
            pageMargin.Bottom = marginTopBottom;
            pageMargin.Left = marginLeft;
            pageMargin.Right = marginRight;
            pageMargin.Header = 720; //页眉距离,不然docx会改变页面设置
            pageMargin.Footer = 240; //页脚距离,不然docx会改变页面设置
            pageMargin.Gutter = 0;  //装订后的宽度
        }


        /// <summary>
        /// 生成文档设置
        /// </summary>
        /// <returns>生成的文档设置</returns>
        private static DocumentFormat.OpenXml.Wordprocessing.Settings GenerateDocumentSettingsPart()
        {
            // EvenAndOddHeaders makes Word use the Even header and footer on even pages instead of
            // the Default ones.
            DocumentFormat.OpenXml.Wordprocessing.Settings settings1 = new DocumentFormat.OpenXml.Wordprocessing.Settings(new EvenAndOddHeaders());
            return settings1;
        }

        /// <summary>
        /// 生成每个部分的Part
        /// </summary>
        /// <param name="type">part的类型（1：文档主体，2：页眉）</param>
        /// <param name="objPart">包含alternative对象的父类</param>
        /// <param name="htmlPath">html文件所在的路径</param>
        /// <param name="tempFilePath">临时mht文件要生成所在的文件路径</param>
        /// <param name="errInfo">错误信息</param>
        /// <returns>生成的AltChunk，失败时为null</returns>
        private static AltChunk GenerateAltChunk(int type, object objPart, string htmlPath, string tempFilePath, out string errInfo)
        {
            //定义返回变量
            AltChunk chunk = null;

            //文件的引用（用在try catch finally 中方便关闭）
            FileStream fileStream = null;

            //设置errInfo为空
            errInfo = string.Empty;

            // Every failure path returns null with errInfo set, and the finally block still runs
            // and deletes the temporary MHT.
            try
            {
                //先把html转成mht
                if (!ConvertHtmlToMht(htmlPath, tempFilePath))
                {
                    errInfo = "html to mht 失败！";
                    return null;
                }

                //根据类型分别处理
                string altID = "";
                AlternativeFormatImportPart importPart = null;
                // A kind other than 1 or 2 leaves importPart null, so FeedData throws and the
                // catch reports it as a GenerateAltChunk exception.
                switch (type)
                {
                    case 1:
                        altID = "bodyAltChunkId";
                        // The import part is created on the given parent part with MHT content
                        // type and the fixed relationship id, which the AltChunk below must carry
                        // to find it.
                        importPart = ((MainDocumentPart)objPart).AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Mht, altID);//增加那部分
                        break;
                    case 2:
                        altID = "headAltChunkId";
                        importPart = ((HeaderPart)objPart).AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Mht, altID);
                        break;
                }

                //生成流
                fileStream = File.Open(tempFilePath, FileMode.Open);
                //向mht写入数据
                importPart.FeedData(fileStream);//向其中写入文件

                //创建一个返回值
                chunk = new AltChunk();
                // The AltChunk points at the import part through this id; the caller decides where
                // in the body or header it is placed.
                chunk.Id = altID;

            }
            catch (Exception ex)
            {
                // The exception text, stack trace included, becomes errInfo, which Covert2Word and
                // the others pass back to their callers.
                errInfo = "GenerateAltChunk 发生异常：" + ex.ToString();
                return null;
            }
            finally
            {
                //finally记得关闭

                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }

                // The MHT is deleted even on success, because FeedData has already copied its
                // bytes into the package.
                DeleteFile(tempFilePath);
            }

            return chunk;
        }

        /// <summary>
        /// 把html转为mht
        /// </summary>
        /// <param name="htmlPath"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool ConvertHtmlToMht(string htmlPath, string filePath)
        {
            bool isSuccess = false;
            // The CDO message builds an MHTML body from the HTML file, pulling referenced
            // resources such as the images already made local by downAzureFile into one MIME
            // document.
            CDO.Message mht = new CDO.MessageClass();
            ADODB.Stream stream = null;

            try
            {
                mht.MimeFormatted = true;//重要
                // Passing the file path makes CDO read the HTML and its linked resources; the
                // empty strings are the user name and password arguments.
                mht.CreateMHTMLBody(htmlPath, CDO.CdoMHTMLFlags.cdoSuppressNone, "", "");

                stream = mht.GetStream();
                // The MIME stream is written to filePath, replacing any file already there.
                stream.SaveToFile(filePath, ADODB.SaveOptionsEnum.adSaveCreateOverWrite);

                //重要
                mht = null;

                //没有异常表示成功了
                isSuccess = true;
            }
            catch (Exception)
            {

            }
            finally
            {
                //关闭流
                if (stream != null)
                {
                    // The ADODB stream is closed whether or not the save succeeded; any exception
                    // is swallowed, so failure only shows as a false return.
                    stream.Close();
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// 产生随机数
        /// </summary>
        /// <returns></returns>
        public static string GetRandNumber()
        {
            // Next(1, 999) gives a value from 1 to 998, appended after the millisecond timestamp.
            Random newRan = new Random();
            string ran = newRan.Next(1, 999).ToString();
            // The digits of ran sit in the format string as literal characters, so the result is
            // the 17-digit yyyyMMddHHmmssfff stamp followed by ran, e.g. a stamp then "57".
            return DateTime.Now.ToString("yyyyMMddHHmmssfff" + ran);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        private static bool DeleteFile(string filePath)
        {
            bool isSuccess = false;
            try
            {
                // Exceptions are swallowed and reported only as false; callers here ignore the
                // result.
                System.IO.File.Delete(filePath);
                isSuccess = true;
            }
            catch (Exception)
            {

            }

            return isSuccess;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="content"></param>
        public static void SaveFile(string fileName, string content)
        {
            // An existing file is deleted first so FileMode.Create starts from an empty file.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            using (FileStream file = new FileStream(fileName, FileMode.Create))
            {
                // StreamWriter with Encoding.UTF8 writes the UTF-8 byte order mark before the
                // content.
                StreamWriter writer = new StreamWriter(file, Encoding.UTF8);
                writer.Write(content);
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// 下载html文件中的图片
        /// </summary>
        /// <param name="htmlBody"></param>
        private static void downAzureFile(String htmlBody)
        {
            // The whole HTML file is read as UTF-8 into memory, and the stream is closed before
            // the file is written back at the end.
            FileStream fs = new FileStream(htmlBody, FileMode.Open);
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);
            String htmlText = sr.ReadToEnd();
            sr.Close();
            fs.Close();
            string htmlDir = System.IO.Path.GetDirectoryName(htmlBody) + "\\";
            // A match runs lazily from the school account's blob address up to the first "racwdl", which
            // covers the query string. Every match must contain "?", or Substring throws and the whole
            // conversion fails.
            Regex reg = new Regex(Regex.Escape(string.Format(FENVELOR.Resources.Config.Azure_Host, StorageHelper.storageContainer.SchoolStorageAccount)) + ".*?racwdl", RegexOptions.IgnoreCase);
            // Matches are taken from the text as first read; a link that appears twice is
            // downloaded twice, and the first Replace has already rewritten both copies.
            foreach (Match item in reg.Matches(htmlText))
            {
                String findText = item.ToString();
                String tempText = findText.Substring(0, findText.IndexOf("?"));
                String fileName = System.IO.Path.GetFileName(tempText);
                // The local copy goes next to the HTML with a timestamp prefix, e.g.
                // ".../img/a.png?..." becomes "<htmlDir><stamp>a.png", keeping names from
                // different links apart.
                String filePath = htmlDir + GetRandNumber() + fileName;
                ScanStorageHelper.Instance.DownLoadMyImageFile(tempText, filePath);
                // Each full match, query string included, is replaced with a relative
                // "./<stamp>a.png" link, which CDO later resolves against the HTML's own folder.
                htmlText = htmlText.Replace(findText, "./" + System.IO.Path.GetFileName(filePath));
            }
            // The rewritten text overwrites the original HTML file, so the caller's htmlBody file
            // now holds local image links.
            BRIRAZO.Utility.FileHelper.SaveFile(htmlBody, htmlText);
        }
    }
}
