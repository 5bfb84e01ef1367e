using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The data pane.
    /// </summary>
    public class RDataUserControl : UserControl
    {
        public ToolStripButton toolStripButtonRefresh = new ToolStripButton();
        public RWizardEngine Engine = null;
        public RScripts RScripts = null;
        public RWizardMainForm RWizardMain = null;

        public void SetFont(int Size) { throw new NotImplementedException(); }

        /// <summary>
        /// Reloads the list of R's data objects; the script editor calls it after a run.
        /// </summary>
        public void UpdateDataList() { }
    }
}
