/*
 * Fetches an update package named AP.zip into the working directory, checks its MD5 against the
 * published value and unpacks it over the working directory on a dedicated thread. Start deletes
 * any old package and launches ExecutingTaskNew, which calls DownloadFilePart, MD5Helper and
 * UncompressFile in that order and stops at the first that fails. DownloadFilePart resumes from
 * whatever bytes are already on disk and fetches 10240-byte HTTP ranges until the file reaches the
 * remote length or Stop sets the shared flag. UncompressFile reads the zip as a
 * System.IO.Packaging package, and ExtractPart writes each part only if its path stays inside the
 * target folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BRIRAZO.Utility;
using FENVELOR.Profiles;
using System.Net;
using System.IO.Packaging;
using RestSharp.Extensions.MonoHttp;

namespace FENVELOR.Update
{
    public static class UpUpdaterScheduler
    {
        /// <summary>
        /// Set by Stop and read before each range request in DownloadFilePart, so a stop takes
        /// effect between chunks, not in the middle of one.
        /// </summary>
        private static bool _stopRequested = false;
        /// <summary>
        /// Counts exception retries across both task methods and is not reset here, so once it
        /// reaches 3, later failures in this process are logged only.
        /// </summary>
        private static int _retryCount = 0;
        private static System.Threading.Thread schedulerThread;

        static UpUpdaterScheduler()
        {
        }

        public static void Stop()
        {
            _stopRequested = true;
        }

        public static void Start()
        {
            try
            {
                // A package left by an earlier update is not resumed: it may be another version.
                System.IO.File.Delete(Path.Combine(Environment.CurrentDirectory, "AP.zip"));
                // IsBackground false keeps the process alive until the download and extraction
                // finish.
                schedulerThread = new System.Threading.Thread(new System.Threading.ThreadStart(ExecutingTaskNew));
                schedulerThread.IsBackground = false;
                schedulerThread.Start();
            }
            catch (Exception e)
            {
                NLogHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// Same download, check and extract sequence as ExecutingTaskNew, sharing _retryCount with
        /// it.
        /// </summary>
        private static void ExecutingTask()
        {
            try
            {
                AutoUpdaterConfig.UpFileName = Path.Combine(Environment.CurrentDirectory,"AP.zip");

                if (DownloadFilePart(
                     AutoUpdaterConfig.App.UpUrl,
                    AutoUpdaterConfig.UpFileName) == true && AutoUpdaterConfig.App.UpMD5 == MD5Helper.GetMD5HashFromFile(AutoUpdaterConfig.UpFileName) && UncompressFile(
                        Environment.CurrentDirectory,
                        AutoUpdaterConfig.UpFileName) == true)
                {
                    try
                    {
                        System.IO.File.Delete(AutoUpdaterConfig.UpFileName);
                    }
                    catch (Exception e)
                    {
                        NLogHelper.Error(e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                NLogHelper.Error(e.Message);
                // Retries happen only when an exception escapes; a plain false from the download
                // or a hash mismatch ends the task without retrying.
                if (_retryCount == 3)
                    return;
                _retryCount++;
                ExecutingTask();
            }
        }

        private static void ExecutingTaskNew()
        {
            try
            {
                // The package path is stored in shared config so the download, hash and extraction
                // steps all use the same file.
                AutoUpdaterConfig.UpFileName = Path.Combine(Environment.CurrentDirectory, "AP.zip");

                // Only a package with the published MD5 is extracted.
                if (DownloadFilePart(
                     AutoUpdaterConfig.App.UpUrl,
                    AutoUpdaterConfig.UpFileName) == true && AutoUpdaterConfig.App.UpMD5 == MD5Helper.GetMD5HashFromFile(AutoUpdaterConfig.UpFileName) && UncompressFile(
                        Environment.CurrentDirectory,
                        AutoUpdaterConfig.UpFileName) == true)
                {
                    try
                    {
                        System.IO.File.Delete(AutoUpdaterConfig.UpFileName);
                    }
                    catch (Exception e)
                    {
                        NLogHelper.Error(e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                // Recursion retries the whole sequence; with the counter starting at 0 this allows
                // up to three extra attempts.
                NLogHelper.Error(e.Message);
                if (_retryCount == 3) return;
                _retryCount++;
                ExecutingTaskNew();
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url">下载地址</param>
        /// <param name="filename">本地存放的文件</param>
        /// <returns>true--下载成功；false--下载失败</returns>
        public static bool DownloadFilePart(string url, string filename)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(filename))
            {
                return false;
            }


            FileStream writeStream = null;
            Stream readStream = null;
            byte[] btArray = null;
            long currentDownloadLength = 0;
            bool downfinished = false;
            try
            {
                //分块读取文件，每次读取10k
                btArray = new byte[10240];//10 * 1024
                // Append mode creates the file if absent and leaves its Length equal to the bytes
                // already saved, which is the resume point for the ranges below.
                writeStream = new FileStream(filename, FileMode.Append, FileAccess.Write);//应使用FileAccess.Write属性                    
                // Returns 0 when the probe fails, in which case the early exit below is skipped.
                currentDownloadLength = JudgeDownLoadFileOver(url);//获取文件长度
                //@如果之前下载过并且完成 @或者文件本地的长度已经是远端文件的长度
                if ((currentDownloadLength != 0 && writeStream.Length >= currentDownloadLength))
                {
                    downfinished = true;
                    return downfinished;
                }
                //不断的下载
                while (!_stopRequested)
                {
                    // A new request per chunk; each asks for at most 10240 bytes starting at the
                    // current file length.
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                    //根据之前的长度 @但是有可能是10k范围之外的请求
                    //@或超出文件长度
                    request.AddRange(writeStream.Length, writeStream.Length + 10240 - 1 >= currentDownloadLength - 1
                        ? currentDownloadLength - 1
                        : writeStream.Length + 10240 - 1);

                    //获取响应
                    WebResponse response = request.GetResponse();

                    // Example: total 25000 and 20480 bytes on disk gives an end of 30719, which is
                    // past 24999, so the range becomes 20480-24999.
                    using (readStream = response.GetResponseStream())
                    {
                        //类似与按字节读取文件 获取第一次读取的结果
                        long networklength = request.GetResponse().ContentLength;

                        int n = 0;
                        while ((n = readStream.Read(btArray, 0, btArray.Length)) > 0)
                        {
                            writeStream.Write(btArray, 0, n);
                            writeStream.Flush();
                        }
                        // The total is read again from this response's Content-Range; if that
                        // header is missing, the parse throws and the method returns false.
                        currentDownloadLength = GetDownLoadFileLength(response.Headers["Content-Range"]);
                        //如果长度已经足够了
                        if ((currentDownloadLength != 0 && writeStream.Length >= currentDownloadLength))
                        {
                            downfinished = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any network or file error ends the download with false while the partial file
                // stays on disk.
                NLogHelper.Error(e.Message);
                return false;
            }
            finally
            {
                if (readStream != null)
                {
                    try
                    {
                        readStream.Close();
                    }
                    catch (Exception e)
                    {
                        NLogHelper.Error(e.Message);
                    }
                }

                if (writeStream != null)
                {
                    try
                    {
                        writeStream.Flush();
                        writeStream.Close();
                    }
                    catch (Exception e)
                    {
                        NLogHelper.Error(e.Message);
                    }
                }
            }
            return downfinished;

        }

        /// <summary>
        /// 判断文件長度
        /// </summary>
        /// <param name="url">远程地址</param>
        /// <returns>文件长度</returns>
        private static long JudgeDownLoadFileOver(string url)
        {
            // A two-byte range request is enough to get a Content-Range header whose last field
            // holds the full size.
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.AddRange(0, 1);
                //判断文件长度
                using (WebResponse response = request.GetResponse())
                {
                    return GetDownLoadFileLength(response.Headers["Content-Range"]);
                }
            }
            catch (Exception e)
            {
                NLogHelper.Error(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// 根据Content-Range获取远程文件的大小
        /// </summary>
        /// <param name="rang">Content-Range：如有返回值：Content-Range: bytes 0-1/9021455,最后一段就是文件的大小</param>
        /// <returns>返回远端文件的大小</returns>
        private static long GetDownLoadFileLength(string rang)
        {
            // Example: "bytes 10240-20479/30000" splits into bytes, 10240, 20479 and 30000, so
            // index 3 gives 30000; a null header throws.
            return Convert.ToInt64(rang.Split(new char[] { ' ', '-', '/' })[3]);
        }

        /// <summary>
        /// Returns false, without logging, when the file is missing or when opening or extracting
        /// any part throws.
        /// </summary>
        public static bool UncompressFile(string unZipFolder, string compressedFileName)
        {
            try
            {
                if (!File.Exists(compressedFileName))
                {
                    return false;
                }
                using (Package package = Package.Open( compressedFileName, FileMode.Open, FileAccess.Read))
                {
                    foreach (PackagePart part in package.GetParts())
                    {
                        ExtractPart(part, unZipFolder);
                    }
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// The part URI starts with a slash and is appended to targetDirectory as is, after
        /// URL-decoding and turning backslashes into forward slashes.
        /// </summary>
        private static void ExtractPart(PackagePart packagePart, string targetDirectory)
        {
            //记得用UrlDecode
            //不然ShareFile.dll会被加上%5C这样的字符
            string targetPath = Path.GetFullPath(
                string.Format("{0}{1}", targetDirectory, HttpUtility.UrlDecode(packagePart.Uri.ToString()).Replace('\\', '/')));
            // The trailing separator means a sibling folder with the same prefix is refused: base
            // C:\App\ does not prefix C:\AppX\a.dll.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(targetDirectory) ? "." : targetDirectory)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                // Throwing aborts the remaining parts, and UncompressFile then reports false;
                // parts already written stay in place.
                throw new InvalidDataException("Package entry is outside the target directory: " + packagePart.Uri);
            }
            // A part in a subfolder that is not there yet gets its folder.
            Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
            // OpenOrCreate keeps an existing file's bytes, so the SetLength(0) below is what stops
            // a shorter new file from keeping the old file's tail.
            using (
                FileStream fileStream = new FileStream(
                    targetPath,
                    FileMode.OpenOrCreate, FileAccess.ReadWrite)
                )
            {
                //注意设置长度为0
                fileStream.SetLength(0);
                packagePart.GetStream().CopyTo(fileStream);
                fileStream.Flush();
                fileStream.Close();
            }
        }
    }
}
