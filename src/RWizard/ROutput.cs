using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The output pane: what R prints, and R's errors in red.
    /// </summary>
    public partial class ROutput : UserControl
    {
        public delegate void ErrorMessageHandler(string FilePath, Color TextColor);

        /// <summary>
        /// Appends the text of a file (R's ErrorFile.txt) in the given colour; RWizardMainForm's
        /// file watcher invokes it.
        /// </summary>
        public ErrorMessageHandler ErrorMessageDelegate;
        /// <summary>
        /// How many times ErrorMessageDelegate has shown the file; a run in RGui mode waits for it.
        /// </summary>
        public int ErrorMessagesShown = 0;
        public RWizardEngine Engine = null;
        public RWizardMainForm MainForm = null;
        public RPackages rPackages = null;

        private DateTime ShownWriteTime = default(DateTime);

        public ROutput()
        {
            InitializeComponent();
            ErrorMessageDelegate = AppendFileText;
        }

        private void AppendFileText(string FilePath, Color TextColor)
        {
            // A write that truncates the file first is reported twice, and the watcher may read the
            // time between the two; here, on the thread that wrote it, the write is complete.
            DateTime writeTime = File.GetLastWriteTime(FilePath);
            if (writeTime == ShownWriteTime) return;
            ShownWriteTime = writeTime;
            string text;
            using (StreamReader reader = new StreamReader(new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = reader.ReadToEnd();
            }
            AppendText(text, TextColor);
            ErrorMessagesShown++;
        }

        /// <summary>
        /// Appends text at the end of the pane in the given colour and scrolls to it.
        /// </summary>
        public void AppendText(string Text, Color TextColor)
        {
            if (richTextBoxOutput.InvokeRequired)
            {
                richTextBoxOutput.Invoke(new Action<string, Color>(AppendText), Text, TextColor);
                return;
            }
            richTextBoxOutput.SelectionStart = richTextBoxOutput.TextLength;
            richTextBoxOutput.SelectionLength = 0;
            richTextBoxOutput.SelectionColor = TextColor;
            richTextBoxOutput.AppendText(Text);
            richTextBoxOutput.SelectionColor = richTextBoxOutput.ForeColor;
            richTextBoxOutput.ScrollToCaret();
        }

        public void SetFont(int Size)
        {
            richTextBoxOutput.Font = new Font(richTextBoxOutput.Font.FontFamily, Size);
        }

        public void Clear()
        {
            richTextBoxOutput.Clear();
        }
    }
}
