using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The start window: a borderless window with the program's name and version. Temporizador
    /// hides it after a few seconds; the main form hides it and stops the timer once it is built.
    /// </summary>
    public partial class SplashWindow : Form
    {
        public SplashWindow()
        {
            InitializeComponent();
            labelProductName.Text = AboutBox1.AssemblyProduct;
            labelVersion.Text = "Version " + AboutBox1.AssemblyVersion;
            Temporizador.Start();
        }

        private void Temporizador_Tick(object sender, EventArgs e)
        {
            Temporizador.Stop();
            this.Hide();
        }
    }
}
