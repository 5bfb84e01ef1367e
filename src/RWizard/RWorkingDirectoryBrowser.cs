/*
 * Lists the file names of ProgramProperties.Workfolder in a list box and opens a double-clicked R
 * script in the main form's script pane; RWizardEngine.Evaluate refreshes this list after every R
 * run, marshalling the call to the UI thread when needed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The working-folder pane: the files of ProgramProperties.Workfolder; a double click on an
    /// .R file opens it as a new script.
    /// </summary>
    public partial class RWorkingDirectoryBrowser : UserControl
    {
        public RWizardMainForm MainForm = null;

        public RWorkingDirectoryBrowser()
        {
            InitializeComponent();
        }

        public void UpdateWorkingDirectory()
        {
            // Cleared first so that repeated refreshes do not duplicate entries.
            listBoxFiles.Items.Clear();
            foreach (string file in Directory.GetFiles(ProgramProperties.Workfolder))
            {
                listBoxFiles.Items.Add(Path.GetFileName(file));
            }
        }

        private void listBoxFiles_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxFiles.SelectedItem == null) return;
            string name = listBoxFiles.SelectedItem.ToString();
            // The list holds bare names, so the full path is rebuilt from the folder.
            string file = ProgramProperties.Workfolder + "/" + name;
            // ToUpper lets both ".r" and ".R" match; other files are ignored.
            if (Path.GetExtension(name).ToUpper() == ".R")
            {
                MainForm.rScripts1.AddNewScript(File.ReadAllText(file), name, file);
            }
        }
    }
}
