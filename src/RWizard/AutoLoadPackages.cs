using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Chooses the installed packages loaded at start.
    /// </summary>
    public class AutoLoadPackages : Form
    {
        public CheckedListBox checkedListBox1 = new CheckedListBox();
    }
}
