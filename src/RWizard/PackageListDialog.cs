using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// A filtered list of packages to check, each with the applications that need it.
    /// </summary>
    public partial class PackageListDialog : Form
    {
        private List<string> Packages;
        /// <summary>
        /// List file (or program) -> the packages it needs.
        /// </summary>
        private Hashtable RequiredBy;
        private bool Filling = false;
        /// <summary>
        /// The checked packages, also those that the filter hides.
        /// </summary>
        public List<string> CheckedPackages = new List<string>();

        public PackageListDialog(string Title, List<string> Packages, List<string> CheckedPackages, Hashtable RequiredBy)
        {
            InitializeComponent();
            this.Text = Title;
            this.Packages = Packages;
            this.RequiredBy = RequiredBy ?? new Hashtable();
            if (CheckedPackages != null) this.CheckedPackages.AddRange(CheckedPackages);
            ShowPackages();
        }

        /// <summary>
        /// Lists the packages whose name contains the filter text.
        /// </summary>
        private void ShowPackages()
        {
            Filling = true;
            listViewPackages.Items.Clear();
            foreach (string package in Packages)
            {
                if (package.IndexOf(textBoxFilter.Text, StringComparison.OrdinalIgnoreCase) < 0) continue;
                List<string> applications = new List<string>();
                foreach (DictionaryEntry entry in RequiredBy)
                {
                    if (((List<string>)entry.Value).Contains(package)) applications.Add(Path.GetFileNameWithoutExtension((string)entry.Key));
                }
                applications.Sort();
                ListViewItem item = listViewPackages.Items.Add(package);
                item.SubItems.Add(string.Join(", ", applications));
                item.Checked = CheckedPackages.Contains(package);
            }
            Filling = false;
        }

        private void textBoxFilter_TextChanged(object sender, EventArgs e)
        {
            ShowPackages();
        }

        private void listViewPackages_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (Filling) return;
            CheckedPackages.Remove(e.Item.Text);
            if (e.Item.Checked) CheckedPackages.Add(e.Item.Text);
        }
    }
}
