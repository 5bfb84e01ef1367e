using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// A "Please wait..." window run on a thread of its own.
    /// </summary>
    public static class WaitformThreaded
    {
        public static void ShowWaitForm(string Title, string Info, Form Owner, bool b1, bool b2) { throw new NotImplementedException(); }
        public static void CloseWaitForm(Form Owner) { throw new NotImplementedException(); }
    }
}
