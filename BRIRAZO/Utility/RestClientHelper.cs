/*
 * Finds a remote file's total size by requesting only its first two bytes and reading the total
 * from the Content-Range header of the reply.
 */
using System;
using System.Net;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 分段下载用的远程文件长度
    /// </summary>
    public class RestClientHelper
    {
        /// <summary>
        /// 判断文件長度
        /// </summary>
        /// <param name="url">远程地址</param>
        /// <returns>文件长度</returns>
        public static long JudgeDownLoadFileOver(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                // Requests bytes 0 through 1, so a server that honours ranges replies with a
                // Content-Range header that carries the full length.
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
                // Any failure is logged and reported as 0, including a reply with no
                // Content-Range, whose null header makes the parse throw.
                return 0;
            }
        }

        /// <summary>
        /// 根据Content-Range获取远程文件的大小
        /// </summary>
        /// <param name="rang">Content-Range：如有返回值：Content-Range: bytes 0-1/9021455,最后一段就是文件的大小</param>
        /// <returns>返回远端文件的大小</returns>
        public static long GetDownLoadFileLength(string rang)
        {
            // Splitting "bytes 0-1/9021455" on space, dash and slash gives bytes, 0, 1, 9021455,
            // so index 3 is the total.
            return Convert.ToInt64(rang.Split(new char[] { ' ', '-', '/' })[3]);
        }
    }
}
