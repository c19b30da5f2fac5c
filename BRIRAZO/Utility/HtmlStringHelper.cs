/*
 * Pulls image sources out of question HTML and base64-encodes text, through one lazily created
 * instance. Image extraction relies on StringImgHelper to split the HTML into parts and to read
 * the src of each img part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 题目 HTML 内容的处理
    /// </summary>
    public class HtmlStringHelper
    {
        private static HtmlStringHelper _instance;
        public static HtmlStringHelper Instance
        {
            get
            {
                // The instance is made on first access; the private constructor stops other code
                // from creating more.
                if (_instance == null)
                {
                    _instance = new HtmlStringHelper();
                }
                return _instance;
            }
        }

        private HtmlStringHelper()
        {
        }

        /// <summary>
        /// 内容中每个 img 的 src（不重复）
        /// </summary>
        public List<string> GetImageSrcValue(string content)
        {
            // Only parts beginning with <img in any case are kept; empty or missing src values are
            // dropped, and Distinct keeps first-seen order.
            return StringImgHelper.SplitHtmlString(content)
                .Where(part => part.StartsWith("<img", StringComparison.OrdinalIgnoreCase))
                .Select(StringImgHelper.GetImageSrcContent)
                .Where(src => !string.IsNullOrEmpty(src))
                .Distinct().ToList();
        }

        /// <summary>
        /// 存为云存储相对路径的 img src（不是完整地址，也不是 base64 数据）
        /// </summary>
        public List<string> GetOldSrc(string content)
        {
            // Drops absolute URLs (anything containing ://) and inline data: URIs; a
            // protocol-relative //host path has no colon, so it is kept.
            return GetImageSrcValue(content).Where(src => !src.Contains("://") && !src.StartsWith("data:")).ToList();
        }

        /// <summary>
        /// 文本的 UTF-8 base64
        /// </summary>
        public string Str2Base64(string text)
        {
            // Null and empty text come back unchanged instead of being encoded.
            return string.IsNullOrEmpty(text) ? text : Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
