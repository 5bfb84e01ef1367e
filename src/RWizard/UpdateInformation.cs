using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Lists the available updates and new applications.
    /// </summary>
    public class UpdateInformation : Form
    {
        public UpdateInformation(List<string> Updates, List<string> NewApplications, bool ShowUpdates, bool ShowNewApplications)
        {
            throw new NotImplementedException();
        }
    }
}
