using System;

namespace CefSharp
{
    /// <summary>The browser behind a control, as handlers receive it.</summary>
    public interface IBrowser
    {
        int Identifier { get; }

        IFrame MainFrame { get; }
    }

    /// <summary>A frame of a page, as handlers receive it.</summary>
    public interface IFrame
    {
        bool IsMain { get; }

        string Url { get; }
    }

    /// <summary>The browser control, as handlers receive it.</summary>
    public interface IWebBrowser : IDisposable
    {
        string Address { get; }

        IContextMenuHandler MenuHandler { get; set; }

        IDownloadHandler DownloadHandler { get; set; }

        void Load(string url);

        void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true);
    }

    public static class WebBrowserExtensions
    {
        /// <summary>There are no developer tools in the stand-in: nothing opens.</summary>
        public static void ShowDevTools(this IBrowser browser)
        {
        }
    }

    /// <summary>Leaves a method or property of a bound object out of what page script can reach.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class JavascriptIgnoreAttribute : Attribute
    {
    }
}
