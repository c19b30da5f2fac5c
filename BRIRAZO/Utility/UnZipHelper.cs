/*
 * Extracts every part of a System.IO.Packaging package into a folder, keeping each part's internal
 * path below that folder. Any part whose resolved path would leave the folder is refused.
 * UncompressFile opens the archive read-only and hands each part to ExtractPart, turning any
 * failure into false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 解压压缩包帮助类
    /// </summary>
    public class UnZipHelper
    {
        /// <summary>
        /// 解压缩包
        /// </summary>
        /// <param name="unZipFolder">解压文件夹</param>
        /// <param name="compressedFileName"> 压缩文件全路径</param>
        /// <returns>解压成功True/失败False</returns>
        public static bool UncompressFile(string unZipFolder, string compressedFileName)
        {
            try
            {
                if (!File.Exists(compressedFileName))
                {
                    return false;
                }
                using (Package package = Package.Open(compressedFileName, FileMode.Open, FileAccess.Read))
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
                // Any exception, including one from Package.Open, gives false. Parts already
                // written before the failure stay on disk.
                return false;
            }
        }

 
        private static void ExtractPart(PackagePart packagePart, string targetDirectory)
        {
            //构造输出文件物理路径 packagePart.Uri：压缩文件中的文件路径
            string partPath = string.Format("{0}{1}", targetDirectory, System.Web.HttpUtility.UrlDecode(packagePart.Uri.ToString()).Replace('\\', '/'));
            // The trailing separator makes the prefix test reject a sibling folder such as "out2"
            // when the target is "out".
            string baseFullPath = Path.GetFullPath(string.Format("{0}/", targetDirectory));
            partPath = Path.GetFullPath(partPath);
            // The comparison ignores case, so a part like "/../x" that resolves above the folder
            // throws.
            if (!partPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Package part path is outside the target directory.");
            }
            string folderName = Path.GetDirectoryName(partPath);
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
            //文件解压
            using (var fileStream = new FileStream(partPath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                // OpenOrCreate keeps an existing file's bytes, so truncating first stops a shorter
                // part from leaving old trailing data.
                fileStream.SetLength(0);
                packagePart.GetStream().CopyTo(fileStream);
                fileStream.Flush();
                fileStream.Close();
            }
        }
    }
}
