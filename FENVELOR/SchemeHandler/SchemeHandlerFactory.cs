/*
 * Creates a resource handler for each custom-scheme request: a named XML file read from disk, or a
 * new SchemeHandler for everything else.
 */
using CefSharp;

namespace FENVELOR.SchemeHandler
{
    public class SchemeHandlerFactory : ISchemeHandlerFactory
    {
        public const string SchemeName = "jalrolin";

        public IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request)
        {
            if (schemeName == SchemeName && request.Url.EndsWith("CefSharp.Core.xml", System.StringComparison.OrdinalIgnoreCase))
            {
                // The file name is relative, and the ".xml" argument sets the response MIME type.
                return ResourceHandler.FromFileName("CefSharp.Core.xml", ".xml");
            }

            return new SchemeHandler();
        }
    }
}
