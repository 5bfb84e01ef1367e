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
    }
}
