using System;
using System.Collections;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The command reference pane built from R's package manuals.
    /// </summary>
    public class RCommandReference : UserControl
    {
        public event EventHandler<object[]> WaitStatusChanged;
        public new event EventHandler<string[]> HelpRequested;
        public event EventHandler<int> PanelWidthChange;
        public event EventHandler<string[]> CommandCreated;
        public string RCorePackagesManualFolder = "";
        public string RExtensionPackagesManualFolder = "";
        public RWizardEngine RWizardEngine = null;
        public bool ShowTitleLabel = true;
        public ListBox listBoxRCorePackages = new ListBox();
        public ListBox listBoxExtensionPackages = new ListBox();
        public TabControl tabControl1 = new TabControl();

        public RCommandReference(RWizardMainForm MainForm, RDataUserControl DataUC)
        {
            throw new NotImplementedException();
        }

        public void SetSearchSites() { throw new NotImplementedException(); }
        public void LoadPackageManuals() { throw new NotImplementedException(); }
        public void LoadExtensionPackages() { throw new NotImplementedException(); }
        public void SetFont(int Size) { throw new NotImplementedException(); }

        public RFunctionMan SearchCommand2(string Name, string Variant, ref ArrayList Variants)
        {
            throw new NotImplementedException();
        }
    }
}
