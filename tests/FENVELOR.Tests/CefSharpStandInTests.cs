using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>
    /// The CefSharp stand-in (stubs/CefSharp): a registered scheme's handler is driven as a browser
    /// drives it, and the control keeps the page, the bound objects and the scripts. Each test uses
    /// its own scheme name, since registered schemes are global like CEF's.
    /// </summary>
    public class CefSharpStandInTests
    {
        private static void Register(string schemeName, ISchemeHandlerFactory factory)
        {
            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme { SchemeName = schemeName, SchemeHandlerFactory = factory });
            Cef.Initialize(settings);
        }

        [Fact]
        public void FileHandlerServesItsBodyWithTheMimeTypeOfItsExtension()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "<doc><member name=\"T:CefSharp.Cef\"/></doc>");
                var factory = new Factory((scheme, request) => ResourceHandler.FromFileName(file, ".xml"));
                Register("standin-file", factory);

                using (var web = new ChromiumWebBrowser("standin-file://cefsharp/CefSharp.Core.xml"))
                {
                    Assert.Equal("standin-file://cefsharp/CefSharp.Core.xml", web.Address);
                    Assert.Equal("text/xml", web.MimeType);
                    Assert.Equal(File.ReadAllBytes(file), web.Body);
                    Assert.Equal("standin-file", factory.SchemeNames.Single());
                    Assert.Equal("standin-file://cefsharp/CefSharp.Core.xml", factory.Urls.Single());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void HandlerThatContinuesLaterIsWaitedForAndReadInChunks()
        {
            // Bigger than the 32 KiB read buffer, so ReadResponse runs several times; the handler
            // writes its whole buffer each time, as the program's SchemeHandler does.
            var text = new string('x', 100000) + "end";
            Register("standin-async", new Factory((scheme, request) => new LateHandler(text, "text/css")));

            using (var web = new ChromiumWebBrowser("standin-async://cefsharp/css/main.css"))
            {
                Assert.Equal("text/css", web.MimeType);
                Assert.Equal(text, Encoding.UTF8.GetString(web.Body));
            }
        }

        [Fact]
        public void HandlerAnsweringFalseLeavesAnEmptyPage()
        {
            Register("standin-declines", new Factory((scheme, request) => new LateHandler(null, null)));

            using (var web = new ChromiumWebBrowser("standin-declines://cefsharp/missing.html"))
            {
                Assert.Equal("standin-declines://cefsharp/missing.html", web.Address);
                Assert.Null(web.MimeType);
                Assert.Empty(web.Body);
            }
        }

        [Fact]
        public void MissingFileLeavesAnEmptyPage()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Register("standin-nofile", new Factory((scheme, request) => ResourceHandler.FromFileName(file, ".xml")));

            using (var web = new ChromiumWebBrowser("standin-nofile://cefsharp/CefSharp.Core.xml"))
            {
                Assert.Null(web.MimeType);
                Assert.Empty(web.Body);
            }
        }

        [Fact]
        public void UnregisteredSchemeLeavesAnEmptyPageAndLoadReplacesThePage()
        {
            Register("standin-page", new Factory((scheme, request) => new LateHandler("<html></html>", "text/html")));

            using (var web = new ChromiumWebBrowser("standin-page://cefsharp/a.html"))
            {
                Assert.Equal("text/html", web.MimeType);

                web.Load("nowhere-registered://cefsharp/a.html");

                Assert.Equal("nowhere-registered://cefsharp/a.html", web.Address);
                Assert.Null(web.MimeType);
                Assert.Empty(web.Body);
            }
        }

        [Fact]
        public void ReloadAsksTheHandlerAgain()
        {
            var factory = new Factory((scheme, request) => new LateHandler("<html></html>", "text/html"));
            Register("standin-reload", factory);

            using (var web = new ChromiumWebBrowser("standin-reload://cefsharp/a.html"))
            {
                web.Reload();

                Assert.Equal(2, factory.Urls.Count);
                Assert.Equal("text/html", web.MimeType);
            }
        }

        [Fact]
        public void LoadWorksOnAShownControlFromAnotherThread()
        {
            Register("standin-shown", new Factory((scheme, request) => new LateHandler("<p>shown</p>", "text/html")));

            using (var form = new Form())
            using (var web = new ChromiumWebBrowser("standin-shown://cefsharp/a.html") { Dock = DockStyle.Fill, Parent = form })
            {
                form.Show();
                Application.DoEvents();

                var loader = new Thread(() => web.Load("standin-shown://cefsharp/b.html"));
                loader.Start();
                Assert.True(loader.Join(TimeSpan.FromSeconds(60)));
                Application.DoEvents();

                Assert.Equal("standin-shown://cefsharp/b.html", web.Address);
                Assert.Equal("<p>shown</p>", Encoding.UTF8.GetString(web.Body));
                form.Close();
            }
        }

        [Fact]
        public void BoundObjectIsReachedByNameWithCamelCaseNamesAndWithoutIgnoredMembers()
        {
            using (var web = new ChromiumWebBrowser("about:blank"))
            {
                var bridge = new Bridge();
                web.RegisterJsObject("dxweb", bridge, true);

                Assert.Same(bridge, web.GetBoundObject("dxweb"));
                Assert.Null(web.GetBoundObject("other"));
                Assert.Equal(new[] { "doSum", "getTitle" }, web.GetBoundMethodNames("dxweb").OrderBy(n => n));
                Assert.Equal(5, web.CallBoundMethod("dxweb", "doSum", 2, 3.0));
                Assert.Equal("title", web.CallBoundMethod("dxweb", "getTitle"));
                Assert.Throws<MissingMethodException>(() => web.CallBoundMethod("dxweb", "setOwner", "x"));
            }
        }

        [Fact]
        public void TwoArgumentRegisterUsesCefSharpsCamelCaseDefaultAndFalseKeepsNames()
        {
            using (var web = new ChromiumWebBrowser("about:blank"))
            {
                web.RegisterJsObject("camel", new Bridge());
                web.RegisterJsObject("pascal", new Bridge(), false);

                Assert.Contains("doSum", web.GetBoundMethodNames("camel"));
                Assert.Contains("DoSum", web.GetBoundMethodNames("pascal"));
                Assert.Equal("title", web.CallBoundMethod("pascal", "GetTitle"));
            }
        }

        [Fact]
        public void ScriptsAreKeptInOrderWithArgumentsWrittenAsCefSharpWritesThem()
        {
            using (var web = new ChromiumWebBrowser("about:blank"))
            {
                web.ExecuteScriptAsync("cb('a')");
                web.ExecuteScriptAsync("CallBack", "{\"ok\":\"it's\"}\n", 1.5, true, null);
                web.ExecuteScriptAsync("done");

                Assert.Equal(
                    new[] { "cb('a')", "CallBack('{\"ok\":\"it\\'s\"}\\n', 1.5, true, null);", "done" },
                    web.ExecutedScripts);
            }
        }

        [Theory]
        [InlineData(".html", "text/html")]
        [InlineData(".css", "text/css")]
        [InlineData(".js", "application/javascript")]
        [InlineData(".png", "image/png")]
        [InlineData(".gif", "image/gif")]
        [InlineData("jpg", "image/jpeg")]
        [InlineData(".svg", "image/svg+xml")]
        [InlineData(".woff2", "font/woff2")]
        [InlineData(".XML", "text/xml")]
        [InlineData(".unknown", "application/octet-stream")]
        public void MimeTypeFollowsTheExtension(string extension, string mimeType)
        {
            Assert.Equal(mimeType, ResourceHandler.GetMimeType(extension));
        }

        public class Bridge
        {
            [JavascriptIgnore]
            public object Owner { get; set; }

            [JavascriptIgnore]
            public void SetOwner(object owner)
            {
                Owner = owner;
            }

            public int DoSum(int a, int b)
            {
                return a + b;
            }

            public string GetTitle()
            {
                return "title";
            }
        }

        private sealed class Factory : ISchemeHandlerFactory
        {
            private readonly Func<string, IRequest, IResourceHandler> create;

            public Factory(Func<string, IRequest, IResourceHandler> create)
            {
                this.create = create;
            }

            public System.Collections.Generic.List<string> SchemeNames { get; } = new System.Collections.Generic.List<string>();

            public System.Collections.Generic.List<string> Urls { get; } = new System.Collections.Generic.List<string>();

            public IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request)
            {
                SchemeNames.Add(schemeName);
                Urls.Add(request.Url);
                return create(schemeName, request);
            }
        }

        /// <summary>
        /// Shaped like the program's SchemeHandler: the body is made on a pool thread, which then
        /// calls Continue; no body means the request is declined.
        /// </summary>
        private sealed class LateHandler : IResourceHandler
        {
            private readonly string text;
            private readonly string mimeType;
            private MemoryStream stream;

            public LateHandler(string text, string mimeType)
            {
                this.text = text;
                this.mimeType = mimeType;
            }

            public bool ProcessRequest(IRequest request, ICallback callback)
            {
                if (text == null)
                {
                    callback.Dispose();
                    return false;
                }
                Task.Run(() =>
                {
                    using (callback)
                    {
                        Thread.Sleep(50);
                        stream = new MemoryStream(Encoding.UTF8.GetBytes(text));
                        callback.Continue();
                    }
                });
                return true;
            }

            public void GetResponseHeaders(IResponse response, out long responseLength, out string redirectUrl)
            {
                responseLength = stream.Length;
                redirectUrl = null;
                response.StatusCode = 200;
                response.StatusText = "OK";
                response.MimeType = mimeType;
            }

            public bool ReadResponse(Stream dataOut, out int bytesRead, ICallback callback)
            {
                callback.Dispose();
                var buffer = new byte[dataOut.Length];
                bytesRead = stream.Read(buffer, 0, buffer.Length);
                dataOut.Write(buffer, 0, buffer.Length);
                return bytesRead > 0;
            }

            public bool CanGetCookie(Cookie cookie)
            {
                return true;
            }

            public bool CanSetCookie(Cookie cookie)
            {
                return true;
            }

            public void Cancel()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
