/*
 * Download callbacks, where this DownloadItem has four of the many properties that CefSharp's
 * carries.
 */
using System;

namespace CefSharp
{
    public interface IDownloadHandler
    {
        void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);

        void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    public class DownloadItem
    {
        public string Url { get; set; }

        public string SuggestedFileName { get; set; }

        public string FullPath { get; set; }

        public bool IsComplete { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }

        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback : IDisposable
    {
        bool IsDisposed { get; }

        void Cancel();
    }
}
