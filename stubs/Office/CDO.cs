// Stand-in for CDO.Message (Microsoft CDO for Windows 2000): only the members Html2DocxHelper calls.
// CreateMHTMLBody reads a local HTML file and builds an MHTML message (MIME multipart/related, RFC 2557)
// from it: the HTML as the first part (UTF-8, quoted-printable), then each local file its src
// attributes name (resolved against the HTML file's folder), base64-encoded, each part with the file://
// Content-Location the HTML's links resolve to. Remote (http:, https:, data:) sources are left out.
// GetStream hands the message over as an ADODB.Stream. The message is always MIME formatted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace CDO
{
    /// <summary>
    /// Builds the whole MHTML text in one pass of CreateMHTMLBody and keeps it in _mime, replacing
    /// any earlier message. GetStream copies that text out as ASCII bytes.
    /// </summary>
    public enum CdoMHTMLFlags
    {
        cdoSuppressNone = 0
    }

    public interface Message
    {
        bool MimeFormatted { get; set; }

        void CreateMHTMLBody(string URL, CdoMHTMLFlags Flags, string UserName, string Password);

        ADODB.Stream GetStream();
    }

    public class MessageClass : Message
    {
        private static readonly Regex Source = new Regex(@"\bsrc\s*=\s*[""']([^""']+)[""']", RegexOptions.IgnoreCase);

        private string _mime = "";

        /// <summary>
        /// This stub stores the value but never reads it, so the message is MIME either way; in
        /// CDO, false gives a UUENCODE message.
        /// </summary>
        public bool MimeFormatted { get; set; }

        /// <summary>
        /// Flags, UserName and Password are ignored, and URL must be a local file path. CDO also
        /// fetches http URLs and uses the credentials to log on to them.
        /// </summary>
        public void CreateMHTMLBody(string URL, CdoMHTMLFlags Flags, string UserName, string Password)
        {
            string htmlPath = Path.GetFullPath(URL);
            string html = File.ReadAllText(htmlPath);
            string boundary = "----=_NextPart_" + Guid.NewGuid().ToString("N");
            StringBuilder mime = new StringBuilder();
            mime.Append("MIME-Version: 1.0\r\n");
            mime.Append("Content-Type: multipart/related;\r\n\ttype=\"text/html\";\r\n\tboundary=\"" + boundary + "\"\r\n\r\n");
            mime.Append("This is a multi-part message in MIME format.\r\n\r\n");
            mime.Append("--" + boundary + "\r\n");
            mime.Append("Content-Type: text/html;\r\n\tcharset=\"utf-8\"\r\n");
            mime.Append("Content-Transfer-Encoding: quoted-printable\r\n");
            mime.Append("Content-Location: " + new Uri(htmlPath).AbsoluteUri + "\r\n\r\n");
            mime.Append(QuotedPrintable(Encoding.UTF8.GetBytes(html)) + "\r\n\r\n");

            HashSet<string> added = new HashSet<string>();
            foreach (Match match in Source.Matches(html))
            {
                string src = match.Groups[1].Value;
                if (Regex.IsMatch(src, "^(https?|data):", RegexOptions.IgnoreCase))
                {
                    continue;
                }
                string file = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(htmlPath), Uri.UnescapeDataString(src)));
                if (!File.Exists(file) || !added.Add(file))
                {
                    continue;
                }
                mime.Append("--" + boundary + "\r\n");
                mime.Append("Content-Type: " + ContentType(file) + "\r\n");
                mime.Append("Content-Transfer-Encoding: base64\r\n");
                mime.Append("Content-Location: " + new Uri(file).AbsoluteUri + "\r\n\r\n");
                mime.Append(Convert.ToBase64String(File.ReadAllBytes(file), Base64FormattingOptions.InsertLineBreaks) + "\r\n\r\n");
            }
            mime.Append("--" + boundary + "--\r\n");
            _mime = mime.ToString();
        }

        public ADODB.Stream GetStream()
        {
            return new ADODB.Stream(Encoding.ASCII.GetBytes(_mime));
        }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".bmp": return "image/bmp";
                case ".css": return "text/css";
                default: return "application/octet-stream";
            }
        }

        /// <summary>Quoted-printable (RFC 2045): lines of at most 76 characters, soft breaks "=\r\n".</summary>
        private static string QuotedPrintable(byte[] bytes)
        {
            StringBuilder text = new StringBuilder();
            int column = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                byte b = bytes[i];
                if (b == '\n' || (b == '\r' && i + 1 < bytes.Length && bytes[i + 1] == '\n'))
                {
                    i += b == '\r' ? 1 : 0;
                    text.Append("\r\n");
                    column = 0;
                    continue;
                }
                bool lineEnd = i + 1 == bytes.Length || bytes[i + 1] == '\r' || bytes[i + 1] == '\n';
                bool plain = (b >= 33 && b <= 126 && b != '=') || ((b == ' ' || b == '\t') && !lineEnd);
                string piece = plain ? ((char)b).ToString() : "=" + b.ToString("X2");
                if (column + piece.Length > 75)
                {
                    text.Append("=\r\n");
                    column = 0;
                }
                text.Append(piece);
                column += piece.Length;
            }
            return text.ToString();
        }
    }
}
