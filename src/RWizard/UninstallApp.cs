using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Lists the installed applications and removes the chosen one.
    /// </summary>
    public class UninstallApp : Form
    {
        public UninstallApp(List<string> ApplicationFiles, ToolStripMenuItem ApplicationsMenu)
        {
            throw new NotImplementedException();
        }
    }
}
