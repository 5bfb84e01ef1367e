using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Sets a fixed size of the main window's panes.
    /// </summary>
    public class WindowSizeDialog : Form
    {
        public WindowSizeDialog(RWizardMainForm MainForm)
        {
            throw new NotImplementedException();
        }
    }
}
