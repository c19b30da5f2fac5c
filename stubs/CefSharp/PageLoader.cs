using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CefSharp
{
    /// <summary>What one load produced. An empty page has no mime type and an empty body.</summary>
    internal sealed class Page
    {
        public static Page Empty(string address)
        {
            return new Page(address, null, 0, new byte[0]);
        }

        public Page(string address, string mimeType, int statusCode, byte[] body)
        {
            Address = address;
            MimeType = mimeType;
            StatusCode = statusCode;
            Body = body;
        }

        public string Address { get; private set; }

        public string MimeType { get; private set; }

        public int StatusCode { get; private set; }

        public byte[] Body { get; private set; }
    }

    /// <summary>
    /// Drives a scheme's handler for one address the way CEF does: Create, ProcessRequest, wait for
    /// Continue, GetResponseHeaders, then ReadResponse into a fixed-size buffer until the handler
    /// answers false.
    /// </summary>
    internal static class PageLoader
    {
        /// <summary>How long a handler may take to call Continue before the page is given up.</summary>
        private static readonly TimeSpan ContinueTimeout = TimeSpan.FromSeconds(30);

        /// <summary>The size of the buffer CEF hands ReadResponse each time.</summary>
        private const int ReadBufferSize = 32 * 1024;

        public static Page Load(string address, IBrowser browser, IFrame frame)
        {
            var scheme = Cef.FindScheme(SchemeOf(address));
            if (scheme == null || scheme.SchemeHandlerFactory == null)
            {
                return Page.Empty(address);
            }

            IResourceHandler handler = null;
            try
            {
                var request = new Request(address);
                handler = scheme.SchemeHandlerFactory.Create(browser, frame, scheme.SchemeName.ToLowerInvariant(), request);
                if (handler == null)
                {
                    return Page.Empty(address);
                }

                var opened = new Callback();
                if (!handler.ProcessRequest(request, opened) || !opened.WaitForContinue(ContinueTimeout))
                {
                    handler.Cancel();
                    return Page.Empty(address);
                }

                var response = new Response();
                long responseLength;
                string redirectUrl;
                handler.GetResponseHeaders(response, out responseLength, out redirectUrl);

                var body = new MemoryStream();
                var buffer = new byte[ReadBufferSize];
                while (true)
                {
                    var dataOut = new MemoryStream(buffer, 0, buffer.Length, true);
                    var read = new Callback();
                    int bytesRead;
                    var more = handler.ReadResponse(dataOut, out bytesRead, read);
                    if (bytesRead > 0)
                    {
                        body.Write(buffer, 0, Math.Min(bytesRead, buffer.Length));
                    }
                    if (!more)
                    {
                        break;
                    }
                    // true with nothing read: the data comes later, when the handler calls Continue.
                    if (bytesRead == 0 && !read.WaitForContinue(ContinueTimeout))
                    {
                        handler.Cancel();
                        break;
                    }
                }

                return new Page(address, response.MimeType, response.StatusCode, body.ToArray());
            }
            catch (Exception ex)
            {
                // A browser shows a failed page rather than taking the program down.
                Trace.WriteLine("CefSharp stand-in: loading " + address + " failed: " + ex);
                return Page.Empty(address);
            }
            finally
            {
                if (handler != null)
                {
                    handler.Dispose();
                }
            }
        }

        /// <summary>"jalrolin" for "jalrolin://cefsharp/x.html"; null when the address has no scheme.</summary>
        private static string SchemeOf(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            var colon = address.IndexOf(':');
            return colon > 0 ? address.Substring(0, colon) : null;
        }

        private sealed class Request : IRequest
        {
            public Request(string url)
            {
                Url = url;
            }

            public string Url { get; private set; }

            public string Method
            {
                get { return "GET"; }
            }
        }

        private sealed class Response : IResponse
        {
            public int StatusCode { get; set; }

            public string StatusText { get; set; }

            public string MimeType { get; set; }
        }

        /// <summary>
        /// Signals once: Continue lets the request go on; Cancel, or Dispose before any Continue, stops it.
        /// </summary>
        private sealed class Callback : ICallback
        {
            private readonly ManualResetEventSlim signalled = new ManualResetEventSlim(false);
            private volatile bool continued;
            private volatile bool disposed;

            public bool IsDisposed
            {
                get { return disposed; }
            }

            public void Continue()
            {
                continued = true;
                signalled.Set();
            }

            public void Cancel()
            {
                signalled.Set();
            }

            public void Dispose()
            {
                disposed = true;
                signalled.Set();
            }

            public bool WaitForContinue(TimeSpan timeout)
            {
                return signalled.Wait(timeout) && continued;
            }
        }
    }

    /// <summary>The browser and main frame handed to scheme handlers.</summary>
    internal sealed class StandInBrowser : IBrowser, IFrame
    {
        private static int lastIdentifier;

        public StandInBrowser()
        {
            Identifier = Interlocked.Increment(ref lastIdentifier);
        }

        public int Identifier { get; private set; }

        public IFrame MainFrame
        {
            get { return this; }
        }

        public bool IsMain
        {
            get { return true; }
        }

        public string Url { get; set; }
    }
}
