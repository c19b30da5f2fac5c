/*
 * Replaces the browser's right-click menu. RunContextMenu returns true, which tells CefSharp the
 * handler shows the menu itself, so no default menu appears, and the model is left unchanged. A
 * Print command that reaches OnContextMenuCommand opens the developer tools instead of printing.
 */
using CefSharp;

namespace FENVELOR.Utility
{
    class MenuHandler : IContextMenuHandler
    {
        public bool OnBeforeContextMenu(IWebBrowser browser, IContextMenuParams parameters)
        {
            return false;
        }

        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
        }

        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            // Only Print is handled here; returning false for any other command lets CefSharp run
            // its default action.
            if (commandId == CefMenuCommand.Print)
            {
                browser.ShowDevTools();
                return true;
            }
            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return true;
        }
    }
}
