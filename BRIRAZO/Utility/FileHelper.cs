/*
 * Wraps System.IO calls the application uses to log, copy and write files, and recompresses an
 * image in place as JPEG until it fits a byte limit. Every method is static and stands alone. The
 * only shared state is a lock object that keeps log writes from several threads apart.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// Serializes AppendLog calls within this process so two threads never write log.txt at the
        /// same moment.
        /// </summary>
        private static readonly object _logLock = new object();

        /// <summary>
        /// 追加一行到当前目录下的 log.txt
        /// </summary>
        public static void AppendLog(string info)
        {
            lock (_logLock)
            {
                // The path is resolved from Environment.CurrentDirectory on each call, so the log
                // moves if the working directory changes; the timestamp is local time.
                File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + info + Environment.NewLine);
            }
        }

        /// <summary>
        /// 复制文件，目标目录不存在时创建，已存在的目标文件被覆盖
        /// </summary>
        public static void CopyFileWith(string sourceFile, string targetFile)
        {
            string dir = Path.GetDirectoryName(targetFile);
            // GetDirectoryName yields an empty string for a bare file name, and then nothing is
            // created and the copy lands in the current directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.Copy(sourceFile, targetFile, true);
        }

        /// <summary>
        /// 创建文件并写入内容
        /// </summary>
        public static void CreateFileAndInsertInfoWith(string fileName, string info)
        {
            // Encoding.UTF8 writes a byte order mark first, and an existing file is replaced.
            File.WriteAllText(fileName, info, Encoding.UTF8);
        }

        /// <summary>
        /// 写入文件（覆盖）
        /// </summary>
        public static void SaveFile(string fileName, string content)
        {
            File.WriteAllText(fileName, content, Encoding.UTF8);
        }

        public static string GetFileNameBy(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        /// <summary>
        /// 文件大小（字节），文件不存在时为0
        /// </summary>
        public static long GetFileSize(string filePath)
        {
            // A missing file and an empty file both give 0, so callers can't tell them apart from
            // this value.
            return File.Exists(filePath) ? new FileInfo(filePath).Length : 0;
        }

        public static bool IsFileExistedBy(string filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// 压缩图片，降低 JPEG 质量直到文件不大于 maxSize 字节
        /// </summary>
        public static void zipImage(string filePath, long maxSize)
        {
            // First throws InvalidOperationException if no JPEG encoder is registered.
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            byte[] data;
            // The bytes are loaded into memory first, so the image isn't read from the file itself
            // and the file can be overwritten at the end.
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(filePath))))
            {
                // Quality steps 90, 80, …, 10. Example: maxSize 200000, 90 gives 350000 bytes, 80
                // gives 190000, so the loop stops and the quality-80 bytes are kept. If even 10 is
                // too big, the loop ends at quality 0 with the quality-10 data.
                long quality = 90;
                do
                {
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        image.Save(ms, jpeg, parameters);
                        data = ms.ToArray();
                    }
                    quality -= 10;
                } while (data.Length > maxSize && quality > 0);
            }
            // The file is always rewritten as JPEG, even when the first attempt already fit or the
            // source was another format.
            File.WriteAllBytes(filePath, data);
        }
    }
}
