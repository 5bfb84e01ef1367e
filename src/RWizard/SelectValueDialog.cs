/*
 * Lets the user pick values from a list and turns the choice into an R expression string. The
 * constructor picks one of two layouts: in multi-select mode, checking items in
 * checkedListBoxValues mirrors them into listBoxSelectedItems, whose order the Up and Down buttons
 * change; in single-select mode, listBox1 takes the checked list's place. After the dialog closes,
 * the caller reads GetValues. It quotes text values unless WithoutQuots is set and wraps several
 * values in c(...). When the combo box is on Formula, it instead joins the selected values with
 * the operators of the stored formula, which comes from SetFormula or CreateFormulaForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RWizard
{
    public partial class SelectValueDialog : Form
    {
        public SelectValueDialog(bool AllowMultiSelect,bool WithoutQuots,bool AllowFormula)
        {
            InitializeComponent();
            // Setting the index here already raises comboBox1_SelectedIndexChanged, because
            // InitializeComponent wired it, so the create-formula button starts hidden and
            // GetValues starts in vector mode.
            comboBoxVectorFormula.SelectedIndex = 0;
            this.AllowMultiSelect = AllowMultiSelect;
            this.WithoutQuots = WithoutQuots;
            if (AllowMultiSelect) //multiselect
            {
                // The multi-select layout keeps the checked list and the selected-values box, and
                // hides the single-choice list.
                listBox1.Hide();
                if (AllowFormula)
                {
                    panelCatenationMethod.Show();
                }
                else
                {
                    panelCatenationMethod.Hide();
                }
            }
            else  //onlySelectOneValue
            {
                this.Width = 388;
                listBoxSelectedItems.Hide();
                buttonDown.Hide();
                buttonUp.Hide();
                groupBox1.Hide();
                // listBox1 copies the checked list's size, parent and location so it appears
                // exactly where the hidden checked list was.
                listBox1.Size = checkedListBoxValues.Size;
                listBox1.Parent = checkedListBoxValues.Parent;
                listBox1.Location = checkedListBoxValues.Location;
                checkedListBoxValues.Hide();
                listBox1.Show();
                panelCatenationMethod.Hide();
                buttonSelectAll.Hide();
                buttonUnSelectAll.Hide();
            }
        }

        /// <summary>
        /// When true, text values are returned bare instead of wrapped in double quotes.
        /// </summary>
        bool WithoutQuots = false;
        private bool AllowMultiSelect;
        /// <summary>
        /// Operator template for Formula mode; only its ~ , + and * characters are read, and
        /// GetValues replaces it with the expression it builds.
        /// </summary>
        string Formula = "";

        /// <summary>
        /// Decides whether a value may be emitted without quotes: the literal NULL, anything that
        /// looks like a call of c, or a number. Example: "c (1,2)" skips the space, finds '(' and
        /// is accepted; "cat" finds 'a', fails the vector test, and is then rejected by both
        /// parsers; a bare "c" returns false at once.
        /// </summary>
        private bool IsNumberOrVector(string s)
        {
            string s1 = s.Trim();          
            if (s1 == "NULL") return true;

            //Trying testing if vector of number
            if (s1.StartsWith("c"))
            {
                int c = 0;
                do
                {
                    c++;
                    // Returns false when nothing follows the c.
                    if (c >= s1.Length) return false;
                } while (s1[c] == ' ');

                if (c >= s1.Length) return false;
                if (s1[c] == '(') return true;
            }

            //Trying testing if it's number
          try{
               // Whole numbers are tried first; anything that throws falls through to the
               // floating-point attempt.
               int i = int.Parse(s);
                return true;
             }catch(Exception){

                 try
                 {
                     double x = 0;
                     string DecimalSeparator = ProgramProperties.DecimalSeparator;
                     // With a comma separator the current culture parses the number; otherwise the
                     // invariant culture is used, so "2.5" counts as numeric there.
                     if (DecimalSeparator == ",") x = double.Parse(s);
                     else x = double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                     return true;
                 }
                 catch (Exception)
                 {
                 }
                 
             }
            return false;
        }

        /// <summary>
        /// Collects the operator characters ~ , + and * of a formula in their order and drops
        /// everything else; e.g. "y~a+b*c" gives ~, +, *.
        /// </summary>
        List<char> GetFormulaSymbos(string Formula)
        {
            List<char> list = new List<char>();
            foreach (char s in Formula)
            {
                switch(s)
                {
                    case '~': list.Add(s); break;
                    case ',': list.Add(s); break;
                    case '+': list.Add(s); break;
                    case '*': list.Add(s); break;
                }
            }
            return list;
        }

        //returns selected vector (if more than one atom is selected) or 
        //selected atom (single selection)
        public string GetValues()
        {
            //if user use entry with his own formula
            if (comboBoxVectorFormula.SelectedIndex == 1 )
            {
                // Trace with symbols ~ and + and items y, a, b: y, then ~ (list[0]), a, then +
                // (list[1]), b, giving y~a+b. The operator written before item k is list[k-1], or
                // ~ once the symbols run out. Values are never quoted in this mode.
                List<char> list = GetFormulaSymbos(Formula);
                int c = 0;
                // Formula is rebuilt from scratch, so the result also becomes the new template.
                Formula = "";
                char op= '~';
                foreach (var s in listBoxSelectedItems.Items)
                {
                    if(c!=0) Formula += op.ToString();
                    if(c<list.Count) op=list[c]; else op='~';
                    Formula += s.ToString();
                    c++;
                }
                return Formula;
            }
            else if (AllowMultiSelect) //multiselect
            {                
                //get catenation method selected, default is , 
                string ValueSeparator = comboBoxVectorFormula.SelectedItem.ToString();
                // Index 0 (Vector) means a comma-separated c(...) vector.
                if (comboBoxVectorFormula.SelectedIndex==0) ValueSeparator = ",";

                // Example: items 1, abc, 2.5 with quoting on give c(1,"abc",2.5).
                if (listBoxSelectedItems.Items.Count > 1)  //formating string as vector
                {
                    string result = "c(";
                    if (comboBoxVectorFormula.SelectedIndex > 0) result = ""; //no vector, custom formula
                    int c = 0;                     
                    foreach (string s in listBoxSelectedItems.Items)
                    {
                        if (c != 0) result += ValueSeparator;
                        if (IsNumberOrVector(s)) 
                        {
                            result += s;
                        }
                        else
                        {
                            if (WithoutQuots)
                            {
                                result += s;
                            }
                            else
                            {
                                result += "\"" + s + "\"";
                            }
                        }
                        c++;
                    }
                    if (comboBoxVectorFormula.SelectedIndex==0) result += ")";  //only when format of vector is required
                    return result;
                }
                else if (listBoxSelectedItems.Items.Count == 1) //no formating only atom
                {
                    // A single value is returned on its own, without c(...), and quoted by the
                    // same rule.
                    string result = listBoxSelectedItems.Items[0].ToString();                    
                    if (IsNumberOrVector(result))
                    {
                        return result;
                    }
                    else
                    {
                        if (WithoutQuots)
                        {
                            return result;
                        }
                        else
                        {
                            return "\"" + result + "\"";
                        }
                    }
                }
                else return "";   
            }
            else //singleselect
            {
                // Nothing highlighted in single-select mode yields an empty string.
                if (listBox1.SelectedIndex == -1)
                {
                    return "";
                }
                else
                {
                    string result = listBox1.SelectedItem.ToString();                                        
                    if (IsNumberOrVector(result))
                    {
                        return result;
                    }
                    else
                    {
                        if (WithoutQuots)
                        {
                            return result;
                        }
                        else
                        {
                            return "\"" + result + "\"";
                        }
                    }
                }
            }
        }


        private void checkedListBoxValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so NewValue, not the current state,
            // tells which way the item is going. The selected list therefore grows in the order
            // items are checked.
            if (e.NewValue == CheckState.Checked)
            {
                object o = checkedListBoxValues.Items[e.Index];
                listBoxSelectedItems.Items.Add(o);
            }
            else
            {
                object o = checkedListBoxValues.Items[e.Index];
                // Remove drops the first equal entry from the selected list.
                listBoxSelectedItems.Items.Remove(o);
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            // An index below 1 covers both no selection (-1) and the top row, which cannot move
            // up.
            if (listBoxSelectedItems.SelectedIndex < 1) return;
            int index= listBoxSelectedItems.SelectedIndex;
            object o = listBoxSelectedItems.Items[index];
            listBoxSelectedItems.Items.RemoveAt(index);
            listBoxSelectedItems.Items.Insert(index - 1, o);
            // Reselecting the moved item lets repeated clicks keep moving it.
            listBoxSelectedItems.SelectedIndex = index-1;
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listBoxSelectedItems.SelectedIndex < 0) return;
            // Blocks the last row: with 4 items, index 3 is greater than 2 and returns.
            if (listBoxSelectedItems.SelectedIndex > listBoxSelectedItems.Items.Count-2) return;
            int index = listBoxSelectedItems.SelectedIndex;
            object o = listBoxSelectedItems.Items[index];
            listBoxSelectedItems.Items.RemoveAt(index);
            listBoxSelectedItems.Items.Insert(index + 1, o);
            listBoxSelectedItems.SelectedIndex = index+1;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Formula mode (index 1) offers the create-formula button.
            if (comboBoxVectorFormula.SelectedIndex == 1)
            {
                buttonCreateFormula.Show();
            }
            else
            {
                buttonCreateFormula.Hide();
            }
        }

        /// <summary>
        /// Seeds the operator template GetValues uses in Formula mode.
        /// </summary>
        public void SetFormula(string Formula)
        {
            this.Formula = Formula;
        }
        
       
        
        private void buttonCreateFormula_Click(object sender, EventArgs e)
        {
            List<string> Args = new List<string>();
            // The current selected values, in their list order, become the arguments offered to
            // the formula editor.
            foreach (string s in listBoxSelectedItems.Items)
            {
                Args.Add(s);
            }


            using (CreateFormulaForm form = new CreateFormulaForm(Args))
            {
                DialogResult d = form.ShowDialog();

                // Cancelling keeps the previous formula.
                if (d== System.Windows.Forms.DialogResult.Cancel) return;
                Formula = form.GetFormula();
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
              // Checking each item goes through checkedListBoxValues_ItemCheck, which appends it
              // to the selected list; in single-select mode the button is hidden and nothing is
              // done.
              if (AllowMultiSelect) //multiselect
            {
                for (int c = 0; c < checkedListBoxValues.Items.Count; c++)
                {
                    checkedListBoxValues.SetItemChecked(c, true);
                }
            }
        }

        private void buttonUnSelectAll_Click(object sender, EventArgs e)
        {
             if (AllowMultiSelect) //multiselect
            {
                // Unchecking each item likewise removes it from the selected list through the
                // ItemCheck handler.
                for (int c = 0; c < checkedListBoxValues.Items.Count; c++)
                {
                    checkedListBoxValues.SetItemChecked(c, false);
                }
            }
        }
    }
}
