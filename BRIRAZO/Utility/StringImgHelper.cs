/*
 * Splits HTML text into runs of plain text and img tags, pulls the src value out of a single img
 * tag, swaps it for a new URL, and opens the image it points to, either by decoding an inline
 * base64 data URI or by fetching it over the web. SplitHtmlString produces pieces that
 * ConvertListStringToString joins back. ReplaceImageSrc(KeyValuePair) pairs the src swap with
 * GetImageSrcStream, which builds on GetImageSrcContent and on Base64ToSream over Base64ToBtyes. A
 * seconds timestamp helper and an upper-case hex MD5 helper sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Net;
using System.Web;
using System.Security.Cryptography;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 字符串和字符串中图片处理
    /// </summary>
    public static class StringImgHelper
    {
        #region 解析img元素
        /// <summary>
        /// 将htmlString通过splitStart和splitEnd分解为List<string>序列
        /// </summary>
        /// <param name="htmlString">内容字符串</param>
        /// <param name="splitStart">起始分解Char默认为："<img"</param>
        /// <param name="splitEnd">终止分解char默认为：">"</param>
        /// <returns>分解内容</returns>
        public static List<string> SplitHtmlString(string htmlString, string splitStart = "<img", string splitEnd = ">")
        {
            // Empty input or an empty marker throws rather than yielding an empty list.
            if (string.IsNullOrEmpty(htmlString) || string.IsNullOrEmpty(splitStart) || string.IsNullOrEmpty(splitEnd))
                throw new ArgumentNullException();

            List<string> list = new List<string>();
            string result = "";
            int indexstart = 0;
            int indexEnd = 0;
            // Each pass removes the consumed prefix from htmlString, and only non-empty pieces are
            // added. With the default markers, joining the pieces in order gives back the input:
            // "ab<img src=x>cd" yields "ab", "<img src=x>", "cd".
            while (htmlString.Length > 0)
            {
                // The search is case-sensitive, so an upper-case "<IMG" tag stays inside a text
                // piece.
                indexstart = htmlString.IndexOf(splitStart);
                if (indexstart > 0)//存在img元素，且不是第一个字符串
                {
                    result = htmlString.Substring(0, indexstart);//0-img前
                    if (!string.IsNullOrEmpty(result))
                    {
                        list.Add(result);
                    }
                    // Keeps the remainder starting at the tag, so splitEnd is searched from the
                    // tag start and the tag piece includes splitEnd itself.
                    htmlString = htmlString.Substring(indexstart, htmlString.Length - indexstart);
                    indexEnd = htmlString.IndexOf(splitEnd);
                    if (indexEnd > 0)
                    {
                        result = htmlString.Substring(0, indexEnd + splitEnd.Length);
                        if (!string.IsNullOrEmpty(result))
                        {
                            list.Add(result);
                        }
                        htmlString = htmlString.Substring(indexEnd + splitEnd.Length, htmlString.Length - indexEnd - splitEnd.Length);
                        continue;
                    }
                    else if (indexEnd == 0)
                    {
                        break;
                    }
                    else
                    {
                        // With no closing marker, the unterminated tag and everything after it
                        // become one final piece.
                        list.Add(htmlString);
                        break;
                    }
                }
                else if (indexstart == 0)//从存在img元素，且是第一个字符串
                {
                    // With the tag at the very start, no text piece precedes it; if splitEnd is
                    // missing or at position 0, the rest is added whole.
                    indexEnd = htmlString.IndexOf(splitEnd);
                    if (indexEnd > 0)
                    {
                        result = htmlString.Substring(0, indexEnd + splitEnd.Length);
                        if (!string.IsNullOrEmpty(result))
                        {
                            list.Add(result);
                        }
                        htmlString = htmlString.Substring(indexEnd + splitEnd.Length, htmlString.Length - (indexEnd + splitEnd.Length));

                        continue;
                    }
                    else
                    {
                        list.Add(htmlString);
                        break;
                    }

                }
                else//不存在img元素
                {
                    list.Add(htmlString);//将所有字符串作为一个元素加入list
                    break;
                }


            }

            return list;

        }

        /// <summary>
        /// 获取img属性字符串（src=""）
        /// </summary>
        /// <param name="imageString">img元素字符串</param>
        /// <returns>提取的图片</returns>
        public static string GetImageSrcContent(string imageString)
        {
            if (string.IsNullOrEmpty(imageString))
            {
                throw new ArgumentNullException();
            }
            // Stays empty unless exactly one img tag matches, so text holding two tags also yields
            // "".
            string imgSrcStr = "";
            //提取页面img的src信息
            Regex r = new Regex(@"<img\b[^<>]*?\bsrc[\s\t\r\n]*=[\s\t\r\n]*[""']?[\s\t\r\n]*(?<imgUrl>[^\s\t\r\n""'<>]*)[^<>]*?/?[\s\t\r\n]*>", RegexOptions.IgnoreCase);
            // The only capturing group is imgUrl, so Groups[1] is the src value. It stops at
            // whitespace, a quote or an angle bracket: <img src="a.png" /> gives a.png.
            MatchCollection mc = r.Matches(imageString);
            if (mc.Count == 1)
            {
                imgSrcStr = mc[0].Groups[1].Value;
            }
            return imgSrcStr;
        }

        /// <summary>
        /// 将字符串中指定的图片元素的Src替换成新的图片URL,(若无指定图片则返回原字符串)
        /// </summary>
        /// <param name="imageString">img元素字符串</param>
        /// <param name="newSrc">新图片URL</param>
        /// <returns>处理结果字符串</returns>
        public static string ReplaceImageSrc(string imageString, string newSrc)
        {
            if (string.IsNullOrEmpty(imageString) || string.IsNullOrEmpty(newSrc))
                throw new ArgumentNullException();

            // The tag test here ignores case, unlike the KeyValuePair overload.
            if (imageString.ToLower().IndexOf("<img") < 0)
                return imageString;
            string replaceString = GetImageSrcContent(imageString);
            if (string.IsNullOrEmpty(replaceString))
                return imageString;
            // Replaces every occurrence of the src text in imageString, not only the one in the
            // attribute.
            return imageString.Replace(replaceString, newSrc);
        }

        /// <summary>
        /// 将字符串中指定的图片元素的Src替换成新的图片URL,(若无指定图片则返回原字符串)
        /// </summary>
        /// <param name="imageKeyValue">img元素字符串（键）--新的图片URL（值）</param>
        /// <returns>处理结果字符串和图片流：若存在img则返回替换后的图片字符串和图片流；否则返回原字符串和NULL</returns>
        public static KeyValuePair<string, Stream> ReplaceImageSrc(KeyValuePair<string, string> imageKeyValue)
        {
            // An empty key or value throws. Otherwise any failure below ends in the original
            // string with a null stream.
            if (string.IsNullOrEmpty(imageKeyValue.Key) || string.IsNullOrEmpty(imageKeyValue.Value))
                throw new ArgumentNullException();
            string htmlString = imageKeyValue.Key;
            try
            {
                // This check is case-sensitive, so an upper-case tag returns the original string
                // and no stream.
                if (htmlString.IndexOf("<img") >= 0)//存在则返回
                {
                    // The returned string carries the new URL, while the stream is read from the
                    // old src; both come from the same original htmlString.
                    return new KeyValuePair<string, Stream>(ReplaceImageSrc(htmlString, imageKeyValue.Value), GetImageSrcStream(htmlString));
                }
            }
            catch (Exception)
            {
            }
            return new KeyValuePair<string, Stream>(htmlString, null);//不存在则返回NULL流
        }

        /// <summary>
        /// 获取指定img元素的图片流(!!!注：数据库获取的图片输出到网页需要加上安全性设置doMain/编辑/添加URL)
        /// </summary>
        /// <param name="imageString">img元素字符串</param>
        /// <returns>图片流</returns>
        public static Stream GetImageSrcStream(string imageString)
        {
            if (string.IsNullOrEmpty(imageString))
            {
                throw new ArgumentNullException();
            }
            string imgSrcStr = GetImageSrcContent(imageString);
            if (string.IsNullOrEmpty(imgSrcStr))
            {
                // When no single src is found, the method returns null and makes no request.
                return null;//不存在返回NULL
            }

            Stream image;
            try
            {
                // A position above zero is required, so "data:image/...;base64,..." takes this
                // path, while a src that begins with "base64" is requested as a URL.
                if (imgSrcStr.ToLower().IndexOf("base64") > 0)//base64
                {
                    image = Base64ToSream(imgSrcStr);
                }
                else
                {
                    // A src that is not an absolute URI makes Create throw, and the catch turns
                    // that into null.
                    WebResponse wr = WebRequest.Create(imgSrcStr).GetResponse();
                    // A length of -1 is an unknown length (chunked), not a missing image.
                    if (wr != null && wr.ContentLength != 0)
                    {
                        // The response stream is handed out open; the caller must dispose it to
                        // release the response.
                        image = wr.GetResponseStream();
                    }
                    else
                    {
                        wr?.Close();
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                // Any decoding or network failure yields null instead of an exception.
                image = null;
            }
            return image;

        }

        /// <summary>
        /// 获取src的图片流
        /// </summary>
        /// <param name="imageSrcString">Src字符串</param>
        /// <returns>图片流</returns>
        public static Stream GetSrcStream(string imageSrcString)
        {
            if (string.IsNullOrEmpty(imageSrcString))
            {
                // Unlike the other entry points, empty input returns null here rather than
                // throwing.
                return null;
            }

            if (imageSrcString.ToLower().IndexOf("base64") > 0)
            {
                return Base64ToSream(imageSrcString);
            }
            // Single quotes left over from a quoted attribute are stripped. Network or URI errors
            // from the request are not caught and reach the caller.
            imageSrcString = imageSrcString.Replace("'", "");
            return WebRequest.Create(imageSrcString).GetResponse().GetResponseStream();

        }

        /// <summary>
        /// 根据base64string转换为字符流
        /// </summary>
        /// <param name="base64String">base64格式内容字符</param>
        /// <returns>字节数组</returns>
        public static byte[] Base64ToBtyes(string base64String)
        {
            if (string.IsNullOrEmpty(base64String))
            {
                throw new ArgumentNullException();
            }
            try
            {
                base64String = base64String.Trim();
                // A data-URI prefix is dropped by keeping the text after the first comma. With no
                // comma, pos is -1 and the whole string is kept.
                if (base64String.ToLower().IndexOf("base64") >= 0)
                {
                    int pos = base64String.IndexOf(',');
                    base64String = base64String.Substring(pos + 1, base64String.Length - pos - 1);
                }
                // Malformed base64 raises FormatException, which the catch below turns into a null
                // return.
                return Convert.FromBase64String(base64String);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据base64string转换为流
        /// </summary>
        /// <param name="base64String">base64格式内容字符</param>
        /// <returns>流</returns>
        public static Stream Base64ToSream(string base64String)
        {
            if (string.IsNullOrEmpty(base64String))
            {
                throw new ArgumentNullException();
            }
            byte[] bs = Base64ToBtyes(base64String);
            if (bs == null)
            {
                return null;
            }
            // The stream wraps the decoded array and starts at position 0.
            return new MemoryStream(bs);
        }

        #endregion

        #region 其他
        /// <summary>
        /// 将SplitHtmlString(htmlString)返回的结果List,拼接成一个关于原htmlString的一个字符串
        /// </summary>
        /// <param name="htmlStringList">SplitHtmlString(htmlString)处理后的结果</param>
        /// <returns>返回结果</returns>
        public static string ConvertListStringToString(List<string> htmlStringList)
        {
            if (htmlStringList == null || htmlStringList.Count == 0)
            {
                return "";
            }
            return string.Join("", htmlStringList);
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        public static string GetTimeStamp(System.DateTime time)
        {
            // The epoch is taken as UTC and shifted to local time, so time must be a local time
            // for the difference to count from the Unix epoch.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Ticks are 100 ns, so dividing by 1000 and then by 10000 gives whole seconds,
            // truncated. One hour after the epoch gives 36,000,000,000 / 10,000,000 = 3600.
            long timeStamp = (time.Ticks - dtStart.Ticks) / 1000 / 10000;
            return timeStamp.ToString();
        }

        /// <summary>
        /// 计算MD5值
        /// </summary>
        /// <param name="input">原始字符串</param>
        /// <returns>MD5值</returns>
        public static  string GetMD5WithString(string input)
        {
            // Hashes the UTF-8 bytes of input; a null input makes GetBytes throw.
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            // Each byte gives two lower-case hex digits, uppercased at the end, so 16 bytes become
            // 32 characters: 0x0a becomes "0a" and then "0A".
            return sBuilder.ToString().ToUpper();
        }

        #endregion

    }
}
