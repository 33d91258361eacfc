/*
 * Finds a running process's main window handle by process name, and wraps a raw handle as an
 * IWin32Window for WinForms calls that take an owner window.
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Common
{
    public class WinApi
    {
        public static IntPtr GetWindowHandle(string name)
        {
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(name);
            // If several processes share the name, the first one returned is used; if none match,
            // IntPtr.Zero is returned.
            if (ps.Length > 0)
            {
                return ps[0].MainWindowHandle;
            }
            else
                return IntPtr.Zero;
        }


    }
    class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        #endregion
    }
}
