using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The dialog that writes one R call.
    /// </summary>
    public class RWFunctionEditor : Form
    {
        public RWizardEngine RWizard = null;
        public bool ShowData = false;
        public event EventHandler<string[]> CommandCreated;
        public new event EventHandler<string[]> HelpRequested;
        public event EventHandler<object> ManualUpdatRequest;

        public RWFunctionEditor(RFunctionMan Man, List<string> l1, Hashtable ArgumentValues, string s1, RCommandReference CommandReference, List<string> RequiredArguments, RWizardApplicationsFunction AppFunction, string s2, bool b1, List<string> l2, List<string> l3, List<string> l4, RDataUserControl DataUC, bool b2)
        {
            throw new NotImplementedException();
        }
    }
}
