using System;
using System.Runtime.InteropServices;

namespace RWizard
{
    /// <summary>
    /// Windows user32 calls; on this machine stubs/user32 stands in for them.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    }
}
