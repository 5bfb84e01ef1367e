using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The working-folder pane.
    /// </summary>
    public class RWorkingDirectoryBrowser : UserControl
    {
        public RWizardMainForm MainForm = null;

        public void UpdateWorkingDirectory() { throw new NotImplementedException(); }
    }
}
