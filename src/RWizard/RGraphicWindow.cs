using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The graphics pane.
    /// </summary>
    public class RGraphicWindow : UserControl
    {
        public RWizardEngine Engine = null;

        /// <summary>
        /// Shows the newest plot; the script editor calls it after a run.
        /// </summary>
        public void UpdateGraphic() { }
    }
}
