using System;
using System.Runtime.InteropServices;

namespace Bravo.Core
{
    public static class NativeAPIs
    {
        /// <summary>
        /// Sends a message to a window and waits until it has been handled.
        /// </summary>
        [DllImport("user32.dll", SetLastError = false)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    }
}
