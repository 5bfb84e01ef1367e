using System;

namespace RWizard
{
    /// <summary>
    /// An open R graphics device window.
    /// </summary>
    public class OpenWindowInfo
    {
        public IntPtr Handle = IntPtr.Zero;
        public string Title = "";
    }
}
