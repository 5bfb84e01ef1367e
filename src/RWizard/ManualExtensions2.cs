using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Lists, adds and removes the manual extensions.
    /// </summary>
    public class ManualExtensions2 : Form
    {
        public ManualExtensions2()
        {
            throw new NotImplementedException();
        }
    }
}
