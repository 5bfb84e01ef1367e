using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Builds an R formula from a list of names: a response, ~, then the checked terms joined
    /// with + or *.
    /// </summary>
    public partial class CreateFormulaForm : Form
    {
        public CreateFormulaForm(List<string> Args)
        {
            InitializeComponent();
            foreach (string Name in Args)
            {
                comboBoxResponse.Items.Add(Name);
                checkedListBoxTerms.Items.Add(Name);
            }
            if (Args.Count > 0) comboBoxResponse.SelectedIndex = 0;
            comboBoxOperator.SelectedIndex = 0;
        }

        /// <summary>
        /// For example response y, terms a and b and operator + give "y ~ a + b". Without a
        /// response the formula is one-sided ("~ a + b").
        /// </summary>
        public string GetFormula()
        {
            List<string> Terms = new List<string>();
            foreach (object Term in checkedListBoxTerms.CheckedItems) Terms.Add(Term.ToString());
            string Response = comboBoxResponse.SelectedIndex == -1 ? "" : comboBoxResponse.SelectedItem.ToString() + " ";
            return Response + "~ " + string.Join(" " + comboBoxOperator.SelectedItem.ToString() + " ", Terms);
        }
    }
}
