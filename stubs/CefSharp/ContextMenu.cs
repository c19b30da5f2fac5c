/*
 * Context-menu handler contracts, whose parameter and menu-model interfaces carry far fewer
 * members than CefSharp's.
 */
using System;

namespace CefSharp
{
    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);

        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public interface IContextMenuParams
    {
        int XCoord { get; }

        int YCoord { get; }
    }

    public interface IMenuModel
    {
        int Count { get; }

        bool Clear();
    }

    public interface IRunContextMenuCallback : IDisposable
    {
        void Continue(CefMenuCommand commandId, CefEventFlags eventFlags);

        void Cancel();
    }

    /// <summary>Menu command ids (CEF's MENU_ID_* values).</summary>
    public enum CefMenuCommand
    {
        NotFound = -1,
        Back = 100,
        Forward = 101,
        Reload = 102,
        ReloadNoCache = 103,
        StopLoad = 104,
        Undo = 110,
        Redo = 111,
        Cut = 112,
        Copy = 113,
        Paste = 114,
        Delete = 115,
        SelectAll = 116,
        Find = 130,
        Print = 131,
        ViewSource = 132,
    }

    /// <summary>
    /// Only seven flags are named here, while CefSharp also defines command, num-lock, keypad and
    /// key-side flags.
    /// </summary>
    [Flags]
    public enum CefEventFlags : uint
    {
        None = 0,
        CapsLockOn = 1 << 0,
        ShiftDown = 1 << 1,
        ControlDown = 1 << 2,
        AltDown = 1 << 3,
        LeftMouseButton = 1 << 4,
        MiddleMouseButton = 1 << 5,
        RightMouseButton = 1 << 6,
    }
}
