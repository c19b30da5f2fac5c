/*
 * Pairs a document name with the content string described on DocxUrl.
 */
using System;

namespace FENVELOR.Entity
{
    public class DownloadDocx
    {
        public String DocName { get; set; }
        /// <summary>
        /// Base64编码的文件实体字符串
        /// </summary>
        public String DocxUrl { get; set; }
    }
}
