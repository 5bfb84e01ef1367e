using System.IO;
using System.Windows.Forms;

namespace RWizard.Tests
{
    /// <summary>
    /// Builds the main window as Program.Main does, on a folder prepared so that no modal box
    /// appears: a placeholder Rlapack.dll beside the program, the core manual folders present,
    /// no first start and no update check.
    /// </summary>
    public static class MainFormFixture
    {
        public static readonly string[] CorePackages = { "base", "compiler", "datasets", "graphics", "grDevices", "methods", "parallel", "splines", "stats", "stats4", "tcltk", "tools", "utils" };

        public static RWizardMainForm Start()
        {
            string startup = Application.StartupPath;
            if (!File.Exists(startup + "/Rlapack.dll")) File.WriteAllText(startup + "/Rlapack.dll", "");
            if (File.Exists(startup + "/_Config/FirstStart.txt")) File.Delete(startup + "/_Config/FirstStart.txt");
            ProgramProperties.Load(false);
            ProgramProperties.CheckNewVersions = false;
            ProgramProperties.CheckNewApplications = false;
            ProgramProperties.Save();
            foreach (string package in CorePackages) Directory.CreateDirectory(ProgramProperties.RCoreManFolder + "/" + package);
            RWizardMainForm form = new RWizardMainForm(null);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Closes the window as the user would, after marking its scripts saved so that no question
        /// is asked.
        /// </summary>
        public static void Close(RWizardMainForm Form)
        {
            foreach (RichTextBox script in Form.rScripts1.ScriptTextBoxes)
            {
                TabPage page = (TabPage)script.Tag;
                object[] info = (object[])page.Tag;
                page.Tag = new object[] { info[0], false, info[2] };
            }
            Form.Close();
            Form.Dispose();
        }
    }
}
