using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The start window.
    /// </summary>
    public class SplashWindow : Form
    {
        public Timer Temporizador = new Timer();
    }
}
