using System;
using System.Windows.Forms;

namespace CefSharp.WinForms.Internals
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs <paramref name="action"/> on the control's thread: queued there when called from
        /// another thread, run at once otherwise (also when the control has no handle yet).
        /// </summary>
        public static void InvokeOnUiThreadIfRequired(this Control control, Action action)
        {
            if (control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
