/*
 * Declares the contracts that a registered scheme uses to answer a request, together with a
 * ResourceHandler. The handler serves either a given stream or a file, and it reads the file into
 * memory when the request runs.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CefSharp
{
    /// <summary>Makes the handler for one request on a registered scheme.</summary>
    public interface ISchemeHandlerFactory
    {
        IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request);
    }

    /// <summary>
    /// The pre-v75 CefSharp handler: ProcessRequest (answer true, then call Continue on the callback
    /// once headers are known), GetResponseHeaders, then ReadResponse until it answers false.
    /// </summary>
    public interface IResourceHandler : IDisposable
    {
        bool ProcessRequest(IRequest request, ICallback callback);

        void GetResponseHeaders(IResponse response, out long responseLength, out string redirectUrl);

        bool ReadResponse(Stream dataOut, out int bytesRead, ICallback callback);

        bool CanGetCookie(Cookie cookie);

        bool CanSetCookie(Cookie cookie);

        void Cancel();
    }

    /// <summary>
    /// Only the URL and the method are exposed here, while CefSharp's request also carries headers,
    /// post data and flags.
    /// </summary>
    public interface IRequest
    {
        string Url { get; }

        string Method { get; }
    }

    /// <summary>
    /// Response headers cannot be set here, unlike in CefSharp's response.
    /// </summary>
    public interface IResponse
    {
        int StatusCode { get; set; }

        string StatusText { get; set; }

        string MimeType { get; set; }
    }

    public interface ICallback : IDisposable
    {
        bool IsDisposed { get; }

        void Continue();

        void Cancel();
    }

    /// <summary>
    /// Only four cookie fields are kept here, while CefSharp's Cookie also has Secure, HttpOnly and
    /// its creation, expiry and last-access times.
    /// </summary>
    public class Cookie
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Domain { get; set; }

        public string Path { get; set; }
    }

    /// <summary>
    /// Serves a file or a stream with a fixed mime type (CefSharp 49's ResourceHandler).
    /// </summary>
    public class ResourceHandler : IResourceHandler
    {
        public const string DefaultMimeType = "text/html";

        /// <summary>
        /// Only nineteen extensions are mapped here, whereas CefSharp's table covers hundreds, so
        /// many types that CefSharp recognises come out as application/octet-stream here.
        /// </summary>
        private static readonly IDictionary<string, string> Mappings =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { ".htm", "text/html" },
                { ".html", "text/html" },
                { ".css", "text/css" },
                { ".js", "application/javascript" },
                { ".json", "application/json" },
                { ".xml", "text/xml" },
                { ".txt", "text/plain" },
                { ".png", "image/png" },
                { ".gif", "image/gif" },
                { ".jpg", "image/jpeg" },
                { ".jpeg", "image/jpeg" },
                { ".bmp", "image/bmp" },
                { ".ico", "image/x-icon" },
                { ".svg", "image/svg+xml" },
                { ".eot", "application/vnd.ms-fontobject" },
                { ".ttf", "font/ttf" },
                { ".woff", "font/woff" },
                { ".woff2", "font/woff2" },
                { ".mp4", "video/mp4" },
            };

        public ResourceHandler(string mimeType = DefaultMimeType, Stream stream = null)
        {
            if (string.IsNullOrEmpty(mimeType))
            {
                throw new ArgumentNullException("mimeType", "Please provide a valid mimeType");
            }
            StatusCode = 200;
            StatusText = "OK";
            MimeType = mimeType;
            Stream = stream;
        }

        public string MimeType { get; set; }

        public Stream Stream { get; set; }

        public int StatusCode { get; set; }

        public string StatusText { get; set; }

        /// <summary>The file served, when made by <see cref="FromFileName"/>; opened when the request runs.</summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// A handler for a file (relative paths are taken from the current directory when the request
        /// runs); the mime type comes from <paramref name="fileExtension"/>, text/html without one.
        /// </summary>
        public static ResourceHandler FromFileName(string fileName, string fileExtension = null)
        {
            var mimeType = string.IsNullOrEmpty(fileExtension) ? DefaultMimeType : GetMimeType(fileExtension);
            return new ResourceHandler(mimeType) { FilePath = fileName };
        }

        public static ResourceHandler FromStream(Stream stream, string mimeType = DefaultMimeType)
        {
            return new ResourceHandler(mimeType, stream);
        }

        /// <summary>
        /// The mime type for an extension, with or without its dot, in any case;
        /// application/octet-stream when unknown.
        /// </summary>
        public static string GetMimeType(string extension)
        {
            if (extension == null)
            {
                throw new ArgumentNullException("extension");
            }
            if (!extension.StartsWith(".", StringComparison.Ordinal))
            {
                extension = "." + extension;
            }
            string mime;
            return Mappings.TryGetValue(extension, out mime) ? mime : "application/octet-stream";
        }

        /// <summary>Opens the file if there is one; answers false (request cancelled) when it cannot be read.</summary>
        public virtual bool ProcessRequest(IRequest request, ICallback callback)
        {
            using (callback)
            {
                if (FilePath != null)
                {
                    try
                    {
                        Stream = new MemoryStream(File.ReadAllBytes(FilePath));
                    }
                    catch (IOException)
                    {
                        return false;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        return false;
                    }
                }
                callback.Continue();
                return true;
            }
        }

        public virtual void GetResponseHeaders(IResponse response, out long responseLength, out string redirectUrl)
        {
            redirectUrl = null;
            responseLength = -1;
            response.StatusCode = StatusCode;
            response.StatusText = StatusText;
            response.MimeType = MimeType;
            if (Stream != null && Stream.CanSeek)
            {
                responseLength = Stream.Length;
                Stream.Position = 0;
            }
        }

        public virtual bool ReadResponse(Stream dataOut, out int bytesRead, ICallback callback)
        {
            callback.Dispose();
            bytesRead = 0;
            if (Stream == null)
            {
                return false;
            }
            var buffer = new byte[dataOut.Length];
            bytesRead = Stream.Read(buffer, 0, buffer.Length);
            dataOut.Write(buffer, 0, bytesRead);
            return bytesRead > 0;
        }

        public virtual bool CanGetCookie(Cookie cookie)
        {
            return true;
        }

        public virtual bool CanSetCookie(Cookie cookie)
        {
            return true;
        }

        public virtual void Cancel()
        {
        }

        public virtual void Dispose()
        {
            if (FilePath != null && Stream != null)
            {
                Stream.Dispose();
                Stream = null;
            }
        }
    }
}
