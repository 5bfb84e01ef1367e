/*
 * Starts the desktop app. A splash window is shown, pending messages are pumped so it can paint,
 * and then the main form runs with the splash handed to it. If an exception escapes, a new splash
 * is shown with its Temporizador stopped, followed by an error box with the message and stack
 * trace.
 */
using System;
using System.Windows.Forms;

namespace RWizard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {

                Application.EnableVisualStyles();
                // This must run before any window is created; Windows Forms throws if it is called
                // after the first window exists, so it comes before the splash is built.
                Application.SetCompatibleTextRenderingDefault(false);

                SplashWindow Splash = new SplashWindow();
                Splash.Show();
                // Processes queued window messages so the splash is drawn before the main form's
                // construction occupies the UI thread.
                Application.DoEvents();
                
                Application.Run(new RWizardMainForm(Splash));

            }
            catch (Exception e) {
                SplashWindow sp = new SplashWindow();
                sp.Temporizador.Stop();
                sp.Show();
                MessageBox.Show(e.Message + " " + e.StackTrace,"UNRECOVERABLE ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
    }
}
