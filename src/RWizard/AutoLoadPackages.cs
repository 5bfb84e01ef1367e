using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Chooses the installed packages loaded at start.
    /// </summary>
    public partial class AutoLoadPackages : Form
    {
        public AutoLoadPackages()
        {
            InitializeComponent();
        }
    }
}
