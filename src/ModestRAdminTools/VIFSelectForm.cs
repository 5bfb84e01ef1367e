/*
 * Shows a list of variables with their VIF (Variance Inflation Factor) values, lets the user
 * remove and re-add variables, and recomputes VIF in R through the engine. The constructor fills
 * two lists from the dictionary keys. VariablesOriginalList keeps the starting order.
 * VariablesOriginalOrder holds the variables still kept, in that same relative order. Delete and
 * re-add both rebuild the R vector VIF_variables from VariablesOriginalOrder. RecalcularVIF then
 * subsets the data frame named by Data, runs vif, parses the printed result and repaints the list
 * through ShowVarVIFList. Changing the threshold also triggers a recalculation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RWizard;
using RDotNet;
using ModestRLibrary;

namespace ModestRAdminTools
{
    public partial class VIFSelectForm : Form
    {
        /// <summary>
        /// Values strictly above this are drawn red and bold in the VIF column.
        /// </summary>
        double _VIFWarningValue = 30;
        private RWizardEngine Engine = null;
        /// <summary>
        /// Name of the R data frame; it is pasted directly into the R code in RecalcularVIF.
        /// </summary>
        string Data = "data";
        List<string> VariablesOriginalList = new List<string>();
        List<string> VariablesOriginalOrder = new List<string>();

        public VIFSelectForm(RWizardEngine Engine, double Threshold, string Data, Dictionary<string, double> VarsAndData)
        {
            this.Engine = Engine;
            this._VIFWarningValue = Threshold;
            this.Data = Data;
            InitializeComponent();

            this.labelInfo.Text = "Press this button to calculate VIF (Variance Inflation Factor) of each variable. You may consider removing variables with an VIF>" + _VIFWarningValue.ToString() + " as it is commonly considered an indicador of high collinearity.";

            // Setting Value raises ValueChanged, and so RecalcularVIF, whenever Threshold differs
            // from the control's current value. A Threshold below 0 or above the designer's 10000
            // maximum makes this assignment throw ArgumentOutOfRangeException.
            this.numericUpDownThreshold.Value = (decimal)this._VIFWarningValue;

            List<string> VariablesList = VarsAndData.Keys.ToList<string>();

            foreach (string s in VariablesList)
            {
                VariablesOriginalList.Add(s);
                VariablesOriginalOrder.Add(s);
            }

            // Runs last, so the caller's values replace anything a recalculation triggered above
            // may have displayed.
            ShowVarVIFList(VarsAndData);
        }

        //--------------------------------
        private void btDeleteSelectedVars_Click(object sender, EventArgs e)
        {
            // Check if we can delete this variable
            if (this.listViewSelectedVars.SelectedItems.Count > 0)
            {
                // Only the first selected item is used; the designer sets MultiSelect to false.
                string varName = this.listViewSelectedVars.SelectedItems[0].Text;

                listBoxRemovedVars.Items.Add(varName);
                // List.Remove drops the first matching name and does nothing if the name is
                // absent.
                VariablesOriginalOrder.Remove(varName);

                this.listViewSelectedVars.Items.Remove(this.listViewSelectedVars.SelectedItems[0]);

                //Update the R variable
                string varsSelected = "c(";
                // Builds an R character vector, for example x and y become c("x", "y").
                // Backslashes are escaped before quotes so the backslashes added for quotes are
                // not doubled.
                int npred = 0;
                foreach (string s2 in this.VariablesOriginalOrder)
                {
                    if (npred != 0) varsSelected += ", ";
                    varsSelected += "\"" + s2.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                    npred++;
                }
                varsSelected += ")";
                this.Engine.EvaluateIntern("VIF_variables <- " + varsSelected);

                // Recalculate VIF, if there are more than one variable.
                if (this.listViewSelectedVars.Items.Count > 1)
                {
                    // Calcular VIF
                    RecalcularVIF();
                }
            }
            // Enabled even when nothing was deleted; the handler itself returns early when the
            // removed list has no selection.
            this.buttonAddAgain.Enabled = true;
        }

        /// <summary>
        /// Setting this does not refresh the list colours or the threshold control.
        /// </summary>
        public double VIFWarningValue
        {
            get { return _VIFWarningValue; }
            set { _VIFWarningValue = value; }
        }

        /// <summary>
        /// Names come back in list-view order, which is VIF-descending after any recalculation, not
        /// the original order.
        /// </summary>
        public List<string> GetSelectedVars()
        {
            List<string> selVars = new List<string>();
            foreach (ListViewItem item in this.listViewSelectedVars.Items)
            {
                selVars.Add(item.Text);
            }

            return selVars;
        }

        public void RecalcularVIF()
        {
            // Calcular VIF de subset (data, selec = VIF_variables)
            this.Engine.EvaluateIntern("XX_VIFdata1<-na.exclude(subset(" + Data + ",selec=VIF_variables))");
            

            // Assumes VIF_variables already exists in the R session. The first returned line is
            // checked for R's "not found" message before any parsing.
            List<string> strs = this.Engine.EvaluateIntern("names(XX_VIFdata1)");

            if (strs[0].Contains("object 'XX_VIFdata1' not found"))
            {
                MessageBox.Show("object 'XX_VIFdata1' not found. " + this.Data, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            List<string> VIFs = this.Engine.EvaluateIntern("VIF<-vif(XX_VIFdata1)");

            // Uses the second line of the engine output, strips the leading "c(" characters and
            // the trailing ")", and splits on commas. For example, "c(1.5, 2.3)" yields "1.5" and
            // " 2.3", which are paired by index with the column names.
            string s3 = VIFs[1].Trim();
            s3 = s3.TrimStart(new char[] { 'c', '(' });
            s3 = s3.TrimEnd(new char[] { ')' });
            string[] strArrays = s3.Split(new char[] { ',' });

            Dictionary<string, double> ListVarNameVif = new Dictionary<string, double>();
            int index = 0;
            foreach (string str in strs)
            {
                // -1 marks a value that could not be read; ShowVarVIFList shows it as "-".
                double VIF = -1;
                try
                {
                    // R prints '.' as the decimal point, so it is swapped for ',' when the local
                    // culture uses a comma.
                    if (Helper.GetDecimalSeparator() == ",")
                    {
                        string numero = strArrays[index];
                        numero = numero.Replace('.', ',');
                        VIF = double.Parse(numero);
                    }
                    else
                    {
                        VIF = double.Parse(strArrays[index]);
                    }
                }
                catch (Exception) { }
                // Dictionary.Add throws if two columns share a name.
                ListVarNameVif.Add(str, VIF);

                index++;
            }

            ShowVarVIFList(ListVarNameVif);
        }

        private void btCorrelationAnalysis_Click(object sender, EventArgs e)
        {
            RecalcularVIF();
        }

        /// <summary>
        /// Rebuilds the list view from scratch. By default rows are sorted by VIF descending, so -1
        /// entries sink to the bottom.
        /// </summary>
        public void ShowVarVIFList(Dictionary<string, double> ListVarAndVIF, bool orderByVIF = true)
        {
            FontStyle regular = FontStyle.Regular;
            this.listViewSelectedVars.Items.Clear();

            int VIFIndex = 1;
            List<string> ListOfSortedKeys;

            // Sort descending by value = VIF
            if (orderByVIF)
                ListOfSortedKeys = ListVarAndVIF.OrderByDescending(op => op.Value).Select(op => op.Key).ToList<string>();
            else
                ListOfSortedKeys = ListVarAndVIF.Keys.ToList<string>();

            foreach (string s in ListOfSortedKeys)
            {
                // Get VIF
                double VIF = ListVarAndVIF[s];

                // Create ListViewItem
                ListViewItem item = new ListViewItem();
                item.Text = s;
                item.BackColor = this.listViewSelectedVars.BackColor;
                item.ForeColor = Color.Black;
                item.Font = new Font("Arial", 8.0f, regular);
                // Required so the per-subitem colours and fonts below take effect.
                item.UseItemStyleForSubItems = false;

                this.listViewSelectedVars.Items.Add(item);

                // Add new column and change font-color if VIF is above the warning value
                ListViewItem.ListViewSubItem subitem = item.SubItems.Add("");
                subitem.Font = new Font("Arial", 8.0f, regular);
                item.SubItems[VIFIndex].ForeColor = Color.DarkBlue;
                item.SubItems[VIFIndex].BackColor = this.listViewSelectedVars.BackColor;
                item.SubItems[VIFIndex].Font = new Font("Arial", 8.0f, regular);
                if (VIF >= 0)
                {
                    item.SubItems[VIFIndex].Text = VIF.ToString("0.00");
                    // The comparison is strict. With a threshold of 30, a VIF of 30.00 stays dark
                    // blue and 30.01 turns red and bold.
                    if (VIF > this.VIFWarningValue)
                    {
                        item.SubItems[VIFIndex].ForeColor = Color.Red;
                        item.SubItems[VIFIndex].BackColor = this.listViewSelectedVars.BackColor;
                        item.SubItems[VIFIndex].Font = new Font("Arial", 8.0f, FontStyle.Bold);
                    }
                }
                else
                {
                    item.SubItems[VIFIndex].Text = "-";
                }

            }
        }

        private void listViewSelectedVars_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is only possible while a row is selected.
            this.btDeleteSelectedVars.Enabled = this.listViewSelectedVars.SelectedItems.Count > 0;
        }

        private void btContinue_Click(object sender, EventArgs e)
        {
            // Cancel needs no handler because its DialogResult is set in the designer.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonAddAgain_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a removed variable is selected.
            if (this.listBoxRemovedVars.SelectedItems.Count == 0) return;
            
            // Get varname
            ListViewItem item = new ListViewItem();
            item.Text = this.listBoxRemovedVars.SelectedItems[0].ToString();

            string sel = this.listBoxRemovedVars.SelectedItems[0].ToString();

            // Add the removed variable keeping the order that it had originally
            // Find in original list
            int posOriginal = 0;
            // If the name is not found, posOriginal stays 0 and the search starts after the first
            // original variable.
            for (int h = 0; h < this.VariablesOriginalList.Count; h++)
            {
                if (this.VariablesOriginalList[h] == sel)
                {
                    posOriginal = h;
                    break;
                }
            }

            // search the next variable in the original list, maybe the removed variable was before it (or after it)
            bool inserted = false;
            // Inserts before the first later original variable that is still kept. For example,
            // with original [a,b,c,d] and kept [a,d], re-adding b skips c (not kept) and finds d
            // at k=1, giving [a,b,d].
            for (int h = posOriginal + 1; h < this.VariablesOriginalList.Count; h++)
            {
                string varName = this.VariablesOriginalList[h];
                for (int k = 0; k < this.VariablesOriginalOrder.Count; k++)
                {
                    if (varName == this.VariablesOriginalOrder[k])
                    {
                        this.VariablesOriginalOrder.Insert(k, sel);
                        inserted = true;
                        break;
                    }
                }
                if (inserted)
                {
                    break;
                }
            }
            // Appends at the end when no later original variable remains.
            if (!inserted) this.VariablesOriginalOrder.Add(sel);

            // The row has no VIF subitem until a recalculation rebuilds the list, which only
            // happens when more than one row exists.
            this.listViewSelectedVars.Items.Add(item);

            // Update the R variable
            string varsSelected = "c(";
            int npred = 0;
            foreach (string s2 in this.VariablesOriginalOrder)
            {
                if (npred != 0) varsSelected += ", ";
                varsSelected += "\"" + s2.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                npred++;
            }
            varsSelected += ")";
            this.Engine.EvaluateIntern("VIF_variables <- " + varsSelected);

            // Recalcular VIF
            if (this.listViewSelectedVars.Items.Count > 1)
            {
                RecalcularVIF();
            }

            // Delete item in the removed list
            listBoxRemovedVars.Items.RemoveAt(listBoxRemovedVars.SelectedIndex);
            // Once the removed list is empty, there is nothing left to re-add.
            if (listBoxRemovedVars.Items.Count == 0) this.buttonAddAgain.Enabled = false;
        }

        private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Updates the threshold and help text, then recomputes so the red highlighting matches
            // the new value.
            this._VIFWarningValue = (double)this.numericUpDownThreshold.Value;
            this.labelInfo.Text = "Press this button to calculate VIF (Variance Inflation Factor) of each variable. You may consider removing variables with an VIF>" + _VIFWarningValue.ToString() + " as it is commonly considered an indicador of high collinearity.";

            RecalcularVIF();
        }
    }
}
