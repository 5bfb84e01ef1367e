using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Finds and replaces text in the current script of the script editor (case sensitive).
    /// </summary>
    public partial class FindReplaceDialog : Form
    {
        private RScripts Scripts;

        public FindReplaceDialog(RScripts Scripts)
        {
            InitializeComponent();
            this.Scripts = Scripts;
        }

        /// <summary>
        /// Selects the next occurrence after the selection, starting again at the top when there is none
        /// below; false when the text does not occur.
        /// </summary>
        public bool FindNext()
        {
            SyntaxRichTextBox box = Scripts.CurrentScriptTextBox;
            string find = textBoxFind.Text;
            if (find == "") return false;
            int position = box.Text.IndexOf(find, box.SelectionStart + box.SelectionLength, StringComparison.Ordinal);
            if (position == -1) position = box.Text.IndexOf(find, StringComparison.Ordinal);
            if (position == -1) return false;
            box.Select(position, find.Length);
            box.ScrollToCaret();
            return true;
        }

        /// <summary>
        /// Replaces the selected occurrence, if one is selected, and selects the next one.
        /// </summary>
        public bool Replace()
        {
            SyntaxRichTextBox box = Scripts.CurrentScriptTextBox;
            if (textBoxFind.Text != "" && box.SelectedText == textBoxFind.Text)
            {
                box.SelectedText = textBoxReplace.Text;
                Scripts.CurrentScriptChanged();
            }
            return FindNext();
        }

        /// <summary>
        /// Replaces every occurrence in one step (one undo step) and returns how many there were.
        /// </summary>
        public int ReplaceAll()
        {
            SyntaxRichTextBox box = Scripts.CurrentScriptTextBox;
            string find = textBoxFind.Text;
            if (find == "") return 0;
            int count = (box.Text.Length - box.Text.Replace(find, "").Length) / find.Length;
            if (count == 0) return 0;
            box.Text = box.Text.Replace(find, textBoxReplace.Text);
            Scripts.CurrentScriptChanged();
            return count;
        }

        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            if (!FindNext()) MessageBox.Show("\"" + textBoxFind.Text + "\" not found.", "Find");
        }

        private void buttonReplace_Click(object sender, EventArgs e)
        {
            if (!Replace()) MessageBox.Show("\"" + textBoxFind.Text + "\" not found.", "Replace");
        }

        private void buttonReplaceAll_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ReplaceAll() + " replaced.", "Replace all");
        }
    }
}
