using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Lists the entries of a graphic menu.
    /// </summary>
    public class GraphMenu2 : Form
    {
        public GraphMenu2(RWizardMainForm MainForm, RWABuilder.Core.MenuComponents.GraphicMenu Menu)
        {
            throw new NotImplementedException();
        }
    }
}
