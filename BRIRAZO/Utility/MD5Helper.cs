/*
 * Hashes a file's contents with MD5, streaming it from disk, and renders the 16-byte digest as 32
 * lowercase hex digits.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRIRAZO.Utility
{
    public class MD5Helper
    {
        /// <summary>
        /// 文件内容的 MD5，32位小写十六进制
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            // FileMode.Open throws if the file is missing, and ComputeHash reads the stream to its
            // end.
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(file);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
