using CefSharp;
using CefSharp.WinForms;
using FENVELOR.SchemeHandler;
using Xunit;

namespace FENVELOR.Tests
{
    public class SchemeHandlerTests
    {
        /// <summary>
        /// A static constructor, so Cef.Initialize runs once for this class, before its first test.
        /// </summary>
        static SchemeHandlerTests()
        {
            // The registration Program.Main makes before any window opens.
            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = "jalrolin",
                SchemeHandlerFactory = new SchemeHandlerFactory()
            });
            Cef.Initialize(settings);
        }

        [Theory]
        [InlineData("user_login.html", "html")]
        [InlineData("css/main.css", "css")]
        [InlineData("images/document.png", "png")]
        [InlineData("fonts/glyphicons-halflings-regular.woff", "woff")]
        public void ServesEmbeddedFileWithItsMimeType(string path, string mime)
        {
            var web = new ChromiumWebBrowser("jalrolin://cefsharp/" + path);
            Assert.Contains(mime, web.MimeType);
            Assert.True(web.Body.Length > 0);
        }

        [Fact]
        public void UnknownPathServesNothing()
        {
            var web = new ChromiumWebBrowser("jalrolin://cefsharp/nothing.html");
            Assert.Null(web.MimeType);
            Assert.True(web.Body == null || web.Body.Length == 0);
        }
    }
}
