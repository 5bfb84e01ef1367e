using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Help > About.
    /// </summary>
    public class AboutBox1 : Form
    {
    }
}
