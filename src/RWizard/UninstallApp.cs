using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Lists the installed applications and removes the chosen one.
    /// </summary>
    public partial class UninstallApp : Form
    {
        private ToolStripMenuItem ApplicationsMenu = null;

        /// <summary>
        /// ApplicationFiles are the names of the XML files in ApplicationsV2, ApplicationsMenu the
        /// menu that holds an entry per application.
        /// </summary>
        public UninstallApp(List<string> ApplicationFiles, ToolStripMenuItem ApplicationsMenu)
        {
            InitializeComponent();
            this.ApplicationsMenu = ApplicationsMenu;
            foreach (string file in ApplicationFiles) listBoxApplications.Items.Add(file);
        }

        /// <summary>
        /// Deletes ApplicationsV2/FileName and its version files VCheck/&lt;name&gt;_&lt;version&gt;.txt,
        /// and takes the application's entry out of the menu and the list.
        /// </summary>
        public void Uninstall(string FileName)
        {
            string applicationsV2Folder = Application.StartupPath + "/ApplicationsV2";
            string applicationName = Path.GetFileNameWithoutExtension(FileName);
            File.Delete(applicationsV2Folder + "/" + FileName);
            if (Directory.Exists(applicationsV2Folder + "/VCheck"))
            {
                foreach (string versionFile in Directory.GetFiles(applicationsV2Folder + "/VCheck", "*.txt"))
                {
                    if (Path.GetFileNameWithoutExtension(versionFile).Split('_')[0] == applicationName) File.Delete(versionFile);
                }
            }
            for (int i = ApplicationsMenu.DropDownItems.Count - 1; i >= 0; i--)
            {
                if (ApplicationsMenu.DropDownItems[i].Text == applicationName) ApplicationsMenu.DropDownItems.RemoveAt(i);
            }
            listBoxApplications.Items.Remove(FileName);
        }

        private void buttonUninstall_Click(object sender, EventArgs e)
        {
            if (listBoxApplications.SelectedItem == null) return;
            Uninstall((string)listBoxApplications.SelectedItem);
        }
    }
}
