using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// A small topmost "Please wait..." window run on a thread of its own, so that it keeps
    /// painting while the calling thread is busy.
    /// </summary>
    public static class WaitformThreaded
    {
        /// <summary>
        /// The wait window while it is shown (it belongs to its own thread).
        /// </summary>
        public static Form WaitForm = null;
        private static Thread WaitThread = null;

        /// <summary>
        /// Shows the window with the title and the info text, centred on the owner.
        /// </summary>
        public static void ShowWaitForm(string Title, string Info, Form Owner, bool ShowInTaskbar, bool ShowControlBox)
        {
            CloseWaitForm(Owner);
            Rectangle ownerBounds = Owner.Bounds;
            ManualResetEvent shown = new ManualResetEvent(false);
            WaitThread = new Thread(() =>
            {
                Form waitForm = new Form();
                waitForm.Text = Title;
                waitForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                waitForm.ShowInTaskbar = ShowInTaskbar;
                waitForm.ControlBox = ShowControlBox;
                waitForm.TopMost = true;
                waitForm.StartPosition = FormStartPosition.Manual;
                waitForm.ClientSize = new Size(300, 60);
                waitForm.Location = new Point(ownerBounds.X + ownerBounds.Width / 2 - 150, ownerBounds.Y + ownerBounds.Height / 2 - 30);
                Label labelInfo = new Label();
                labelInfo.Dock = DockStyle.Fill;
                labelInfo.TextAlign = ContentAlignment.MiddleCenter;
                labelInfo.Text = Info;
                waitForm.Controls.Add(labelInfo);
                waitForm.Shown += (sender, e) => shown.Set();
                WaitForm = waitForm;
                Application.Run(waitForm);
                WaitForm = null;
            });
            WaitThread.IsBackground = true;
            WaitThread.Start();
            shown.WaitOne();
        }

        /// <summary>
        /// Closes the window and waits for its thread to end.
        /// </summary>
        public static void CloseWaitForm(Form Owner)
        {
            if (WaitThread == null) return;
            Form waitForm = WaitForm;
            if (waitForm != null) waitForm.Invoke((MethodInvoker)waitForm.Close);
            WaitThread.Join();
            WaitThread = null;
        }
    }
}
