using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Builds an R formula from a list of names.
    /// </summary>
    public class CreateFormulaForm : Form
    {
        public CreateFormulaForm(List<string> Args)
        {
            throw new NotImplementedException();
        }

        public string GetFormula() { throw new NotImplementedException(); }
    }
}
