using System;
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>
    /// Global browser set-up. The stand-in keeps the custom schemes handed to
    /// <see cref="Initialize"/>; <see cref="WinForms.ChromiumWebBrowser"/> looks them up when it loads
    /// an address.
    /// </summary>
    public static class Cef
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, CefCustomScheme> Schemes =
            new Dictionary<string, CefCustomScheme>(StringComparer.OrdinalIgnoreCase);

        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Keeps every scheme registered on <paramref name="settings"/>. Unlike CEF, a second call is
        /// allowed (tests set up their own schemes); a scheme registered again under the same name
        /// replaces the earlier one.
        /// </summary>
        public static bool Initialize(CefSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            lock (Sync)
            {
                foreach (var scheme in settings.CefCustomSchemes)
                {
                    Schemes[scheme.SchemeName] = scheme;
                }
                IsInitialized = true;
            }
            return true;
        }

        /// <summary>Nothing to do: the stand-in draws with WinForms.</summary>
        public static void EnableHighDPISupport()
        {
        }

        /// <summary>The scheme registered under <paramref name="schemeName"/> (any case), or null.</summary>
        internal static CefCustomScheme FindScheme(string schemeName)
        {
            lock (Sync)
            {
                CefCustomScheme scheme;
                return schemeName != null && Schemes.TryGetValue(schemeName, out scheme) ? scheme : null;
            }
        }
    }

    public class CefSettings
    {
        private readonly List<CefCustomScheme> schemes = new List<CefCustomScheme>();

        public string UserAgent { get; set; }

        public IEnumerable<CefCustomScheme> CefCustomSchemes
        {
            get { return schemes; }
        }

        public void RegisterScheme(CefCustomScheme scheme)
        {
            if (scheme == null)
            {
                throw new ArgumentNullException("scheme");
            }
            if (string.IsNullOrEmpty(scheme.SchemeName))
            {
                throw new ArgumentException("SchemeName is empty", "scheme");
            }
            schemes.Add(scheme);
        }
    }

    public class CefCustomScheme
    {
        public string SchemeName { get; set; }

        public ISchemeHandlerFactory SchemeHandlerFactory { get; set; }
    }
}
