using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Writes the core packages' manuals from this machine's R.
    /// </summary>
    public class RCorePackagesDownloader : Form
    {
        public RCorePackagesDownloader(RCommandReference CommandReference, RWizardMainForm MainForm)
        {
            throw new NotImplementedException();
        }
    }
}
