using System;
using System.IO;
using System.Text;
using CefSharp;
using CefSharp.WinForms;
using FENVELOR.SchemeHandler;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>
    /// The program's SchemeHandlerFactory, registered as Program.cs registers it, serving pages to
    /// the CefSharp stand-in. Only the CefSharp.Core.xml case is checked here: it needs no embedded
    /// resource. (The embedded-resources work adds the jalrolin://cefsharp/... pages.)
    /// </summary>
    public class SchemeHandlerFactoryTests
    {
        private static void RegisterAsProgramDoes()
        {
            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = "jalrolin",
                SchemeHandlerFactory = new SchemeHandlerFactory()
            });
            Cef.Initialize(settings);
        }

        [Fact]
        public void CefSharpCoreXmlIsServedFromTheCurrentDirectoryAsXml()
        {
            RegisterAsProgramDoes();
            var path = Path.Combine(Environment.CurrentDirectory, "CefSharp.Core.xml");
            var created = !File.Exists(path);
            if (created)
            {
                File.WriteAllText(path, "<?xml version=\"1.0\"?><doc><assembly><name>CefSharp.Core</name></assembly></doc>", Encoding.UTF8);
            }
            try
            {
                using (var web = new ChromiumWebBrowser("jalrolin://cefsharp/CefSharp.Core.xml"))
                {
                    Assert.Equal("jalrolin://cefsharp/CefSharp.Core.xml", web.Address);
                    Assert.Equal("text/xml", web.MimeType);
                    Assert.Equal(File.ReadAllBytes(path), web.Body);

                    // The factory matches the end of the address in any case.
                    web.Load("jalrolin://cefsharp/docs/cefsharp.core.XML");
                    Assert.Equal("text/xml", web.MimeType);
                    Assert.Equal(File.ReadAllBytes(path), web.Body);
                }
            }
            finally
            {
                if (created)
                {
                    File.Delete(path);
                }
            }
        }
    }
}
