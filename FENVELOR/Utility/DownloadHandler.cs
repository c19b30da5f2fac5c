/*
 * Handles CefSharp downloads by sending each one to an html folder under the process's current
 * directory. The Save As dialog opens with that path already filled in. The folder is created only
 * by the constructor that takes an owner form.
 */
using CefSharp;
using System;

namespace FENVELOR.Utility
{
    class DownloadHandler : IDownloadHandler
    {
        private FENVELOR.Assignment.FrmAssignmentCorrect mOwner { get; set; }
        /// <summary>
        /// The path is fixed when the handler is constructed. A later change of current directory
        /// does not move the download folder.
        /// </summary>
        private string pathHtml = Environment.CurrentDirectory + "\\html\\";

        public DownloadHandler()
        {

        }

        public DownloadHandler(FENVELOR.Assignment.FrmAssignmentCorrect owner)
        {
            mOwner = owner;
            if(!System.IO.Directory.Exists(pathHtml))
            {
                System.IO.Directory.CreateDirectory(pathHtml);
            }
        }

        public void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            if (!callback.IsDisposed)
            {
                using (callback)
                {
                    // The suggested file name is appended to the folder path. showDialog: true
                    // still lets the user pick another place. The using block disposes the
                    // callback once Continue has been called.
                    callback.Continue(pathHtml + downloadItem.SuggestedFileName, showDialog: true);
                }
            }
        }

        public void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
        }
    }   


}
