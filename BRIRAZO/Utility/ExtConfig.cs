/*
 * Maps file extensions to MIME content types for uploads through one shared static dictionary.
 * getContentType lowercases the file name, takes its extension without the dot, fills the table
 * through Initialize if it is empty, then looks the extension up and falls back to a generic
 * binary type.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BRIRAZO.Utility
{
    public static class ExtConfig
    {
        /// <summary>
        /// Public and shared by every caller, so entries added elsewhere are seen too; keys are
        /// lowercase with no dot.
        /// </summary>
        public static Dictionary<String, String> _ExtConfig = new Dictionary<String, String>();
        //初始化上传可以允许存在的文件类型
        public static void Initialize()
        {
            //多媒体格式
            _ExtConfig.Add("mp4", "video/mp4");
            _ExtConfig.Add("avi", "video/avi");
            //图片格式
            _ExtConfig.Add("bmp", "image/bmp");
            _ExtConfig.Add("jpg", "image/jpeg");
            _ExtConfig.Add("jpeg", "image/jpeg");
            _ExtConfig.Add("png", "image/png");
            //office文档
            _ExtConfig.Add("doc", "application/msword");
            _ExtConfig.Add("docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document");
            _ExtConfig.Add("xls", "application/vnd.ms-excel");
            _ExtConfig.Add("xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
            _ExtConfig.Add("ppt", "application/vnd.ms-powerpoint");
            _ExtConfig.Add("pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation");
            _ExtConfig.Add("pdf", "application/pdf");
            _ExtConfig.Add("txt", "text/plain");
            _ExtConfig.Add("apk", "application/zip");
            _ExtConfig.Add("html", "text/html; charset=utf-8");
        }

        // 用于 Upload 文件类型 处理 
        public static string getContentType(string fileName)
        {
            // For example "Report.PDF" gives ".pdf", then "pdf", which maps to application/pdf;
            // "a.tar.gz" yields only "gz", which is not listed, so the result is octet-stream.
            string extension = Path.GetExtension(fileName.ToLower());
            extension = extension.Replace(".", "");
            // Filled on first use, under a lock: a second call waits until the table is full.
            lock (_ExtConfig)
            {
                // Initialize uses Add, so filling a table that already has entries would throw on
                // a duplicate key; the count check runs it only when the table is empty.
                if (_ExtConfig.Count == 0) Initialize();
            }
            if (_ExtConfig.ContainsKey(extension))
            {
                return _ExtConfig[extension];
            }
            else
            {
                return "application/octet-stream";
            }
        }
    }
}
