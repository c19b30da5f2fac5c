/*
 * Reads one worksheet of an .xls or .xlsx file into a DataTable of strings with NPOI. The file
 * extension decides between HSSF and XSSF. The sheet's first row supplies the column names, and
 * each later row becomes a DataRow whose cells are converted to text. A missing file or an unknown
 * extension gives null, and so does any exception, such as a bad sheet index or an unreadable
 * file.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Data;
using System.IO;

namespace FENVELOR.Utility
{
    public class Npoi2Excel
    {
        /// <summary>  
        /// 读取Excel到DataTable  
        /// </summary>  
        /// <param name="excelPath">源Excel文件路径</param>  
        /// <param name="sheetIndex">工作表序号</param>  
        /// <returns>结果DataTable</returns>  
        public static DataTable ImportExcel(string excelPath, int sheetIndex)
        {
            IWorkbook workbook = null;
            ISheet sheet;
            DataTable tb = null;
            try
            {
                FileInfo file = new FileInfo(excelPath);
                if (file.Exists)
                {
                    using (FileStream fileStream = file.OpenRead())
                    {
                        string extension = file.Extension;
                        // The match is case-sensitive, so ".XLSX" hits default, the workbook stays
                        // null, and the method returns null.
                        switch (extension)
                        {
                            case ".xls":
                                workbook = new HSSFWorkbook(fileStream);
                                break;
                            case ".xlsx":
                                workbook = new XSSFWorkbook(fileStream);
                                break;
                            default:
                                break;
                        }
                        // The stream is closed once the workbook object has been built from it.
                        // The reads below use that workbook.
                        fileStream.Close();
                        if (workbook != null)
                        {
                            sheet = workbook.GetSheetAt(sheetIndex);
                            tb = new DataTable();
                            IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                            // NPOI's LastCellNum is one past the last cell index, so the loops
                            // stop before it. If the sheet has no first row, headerRow is null and
                            // the catch returns null.
                            int cellCount = headerRow.LastCellNum;
                            for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                            {
                                // An empty or numeric heading is read as its text.
                                DataColumn column = new DataColumn(Convert.ToString(headerRow.GetCell(j)));
                                // Two headings with the same text make Columns.Add throw, so the
                                // whole import returns null.
                                tb.Columns.Add(column);
                            }

                            // Data starts on the row after the header and includes LastRowNum. The
                            // header's column range is used for every row.
                            for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                            {
                                IRow row = sheet.GetRow(i);
                                // A blank row inside the data is skipped.
                                if (row == null)
                                    continue;
                                DataRow dataRow = tb.NewRow();
                                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                                {
                                    // Cells are stored at j minus FirstCellNum. For example, with
                                    // a header from column 2 to column 4, cells 2, 3 and 4 fill
                                    // table columns 0, 1 and 2. Missing cells become empty
                                    // strings, and cells past the header's range are ignored.
                                    if (row.GetCell(j) == null)
                                        dataRow[j - headerRow.FirstCellNum] = "";
                                    else
                                        dataRow[j - headerRow.FirstCellNum] = row.GetCell(j).ToString();
                                }
                                tb.Rows.Add(dataRow);
                            }
                        }
                        return tb;
                    }
                }
                else
                {
                    return tb;
                }

            }
            catch (Exception)
            {
                // A file that cannot be read gives no table, not the rows read so far.
                return null;
            }
            finally
            {
                workbook = null;
                sheet = null;
            }
        }
    }
}
