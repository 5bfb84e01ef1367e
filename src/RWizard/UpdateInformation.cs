using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Lists the available updates and new applications; each list only when its flag is set.
    /// </summary>
    public partial class UpdateInformation : Form
    {
        public UpdateInformation(List<string> Updates, List<string> NewApplications, bool ShowUpdates, bool ShowNewApplications)
        {
            InitializeComponent();
            textBoxUpdates.Text = string.Concat(Updates);
            textBoxNewApplications.Text = string.Concat(NewApplications);
            labelUpdates.Visible = ShowUpdates;
            textBoxUpdates.Visible = ShowUpdates;
            labelNewApplications.Visible = ShowNewApplications;
            textBoxNewApplications.Visible = ShowNewApplications;
        }
    }
}
