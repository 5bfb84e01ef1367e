using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The Preferences dialog. RWizardMainForm.preferencesToolStripMenuItem_Click fills its controls
    /// from ProgramProperties and reads them back when the dialog ends with OK. Folders are shown
    /// in their labels with '\' as the main form writes and reads them.
    /// </summary>
    public partial class PreferencesForm : Form
    {
        public RWizardMainForm MainForm;

        /// <summary>
        /// Lists the evaluation methods, the decimal separators and the manual extensions
        /// ("_default": none) with the current one selected.
        /// </summary>
        public PreferencesForm(RWizardMainForm MainForm, string CurrentManualExtension)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            comboBoxEvalMethodPro.Items.AddRange(Enum.GetNames(typeof(EvaluationMethod)));
            List<string> names = new List<string>();
            foreach (string name in ProgramProperties.ManualExtensions.Keys) names.Add(name);
            names.Sort();
            comboBoxManualExtensions.Items.Add("_default");
            foreach (string name in names) comboBoxManualExtensions.Items.Add(name);
            comboBoxManualExtensions.SelectedItem = CurrentManualExtension;
        }

        /// <summary>
        /// Lets the user pick a folder, starting at the one the label shows; writes it into the label.
        /// </summary>
        private void PickFolder(Label FolderLabel)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = FolderLabel.Text.Replace('\\', '/');
            if (dialog.ShowDialog() != DialogResult.OK) return;
            FolderLabel.Text = dialog.SelectedPath.Replace('/', '\\');
        }

        private void buttonDataPath_Click(object sender, EventArgs e)
        {
            PickFolder(labelDataPath);
        }

        private void buttonPackageManualsBaseFolder_Click(object sender, EventArgs e)
        {
            PickFolder(labelPackageManualsBaseFolder);
        }

        private void buttonRVersion_Click(object sender, EventArgs e)
        {
            PickFolder(labelRVersion);
        }
    }
}
