using System;
using System.IO;
using System.Windows.Forms;
using Basics;

namespace RWizard
{
    /// <summary>
    /// Lists the manual extensions (.manex files of ManualExtensionsFolder), adds one chosen from
    /// disk and removes one.
    /// </summary>
    public partial class ManualExtensions2 : Form
    {
        public ManualExtensions2()
        {
            InitializeComponent();
            ListExtensions();
        }

        private void ListExtensions()
        {
            listBoxExtensions.Items.Clear();
            foreach (string ExtensionFile in Directory.GetFiles(ProgramProperties.ManualExtensionsFolder, "*.manex"))
            {
                listBoxExtensions.Items.Add(new FileInfo(ExtensionFile).Name.Split('.')[0]);
            }
        }

        /// <summary>
        /// Copies the .manex file into ManualExtensionsFolder and lists it.
        /// </summary>
        public void AddExtension(string ExtensionFile)
        {
            string Target = ProgramProperties.ManualExtensionsFolder + "/" + new FileInfo(ExtensionFile).Name;
            File.Copy(ExtensionFile, Target, true);
            ProgramProperties.ManualExtensions[new FileInfo(Target).Name.Split('.')[0]] = Target;
            ListExtensions();
        }

        /// <summary>
        /// Deletes the extension; when it is the current one, none is used from then on.
        /// </summary>
        public void RemoveExtension(string Name)
        {
            File.Delete((string)ProgramProperties.ManualExtensions[Name]);
            ProgramProperties.ManualExtensions.Remove(Name);
            if (ProgramProperties.CurrentManualExtension == Name) ProgramProperties.SetUsedManualExtension("_default", true);
            ListExtensions();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string ExtensionFile = Helper.DoOpenFileDialog("", "Manual extensions (*.manex)|*.manex", "");
            if (ExtensionFile != "") AddExtension(ExtensionFile);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxExtensions.SelectedItem != null) RemoveExtension((string)listBoxExtensions.SelectedItem);
        }
    }
}
