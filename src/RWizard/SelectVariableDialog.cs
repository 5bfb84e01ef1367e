/*
 * Shows variables and their values as a two-level tree and builds an R expression from what the
 * user picks. ColumnNames and ColumValues are parallel: the values of the variable at position i
 * are in ColumValues[i]. Checking nodes (multi-select) or selecting one (single-select) fills
 * listBoxSelectedItems with VariableValueSelection entries, which Up and Down reorder.
 * GetSelection turns that list into c(...) groups, wrapped in list(...) when variables themselves
 * are picked or several groups arise. ShowTree rebuilds the tree whenever the show-all box
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RWizard
{
    public partial class SelectVariableDialog : Form
    {
        System.Collections.ArrayList ColumnNames = new System.Collections.ArrayList();
        List<HashSet<String>> ColumValues = new System.Collections.Generic.List<HashSet<String>>();
        /// <summary>
        /// Variable names that stay visible when show-all is off.
        /// </summary>
        List<string> SelectedVals = new List<string>();
        bool WithoutQuots = false; 

        //if MultSelect then multiselect value. 
        bool MultiSelect=true;
        /// <summary>
        /// The mode decides whether the tree reacts to selection or to checks, and the tree is
        /// filled only after that handler is attached.
        /// </summary>
        public SelectVariableDialog(System.Collections.ArrayList ColumnNames, 
            List<HashSet<String>> ColumValues, List<string> SelectedVals,bool MultiSelect,bool WithoutQuots)
        {
            this.WithoutQuots = WithoutQuots;
            this.MultiSelect = MultiSelect;
            this.ColumnNames = ColumnNames;
            this.ColumValues = ColumValues;
            this.SelectedVals = SelectedVals;
            InitializeComponent();
            if (!MultiSelect)
            {
                treeView1.CheckBoxes=false;
                treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            }
            else
            {
                treeView1.CheckBoxes = true;
                treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
            }

            // With nothing preselected a filtered tree would be empty, so show-all is forced and
            // its box hidden; checking it already raises CheckedChanged, so ShowTree runs once
            // before the explicit call below.
            if (SelectedVals.Count == 0)
            {
                checkBoxAllVariables.Checked = true;
                checkBoxAllVariables.Visible = false;
            }

            ShowTree();
        }

        /// <summary>
        /// Quotes a value unless it is numeric, NULL, or WithoutQuots is set; e.g. 5 stays 5 and
        /// age becomes "age".
        /// </summary>
        private string CheckNumer(string s)
        {
            if (IsNumber(s)||WithoutQuots) return s; else return "\"" + s + "\"";
        }

        /// <summary>
        /// Same numeric test as SelectValueDialog uses, without the c(...) case: int first, then
        /// double with the culture chosen by ProgramProperties.DecimalSeparator.
        /// </summary>
        private bool IsNumber(string s)
        {
            string s1 = s.Trim();
            if (s1 == "NULL") return true;

            try
            {
                int i = int.Parse(s);
                return true;
            }
            catch (Exception)
            {

                try
                {
                    double x = 0;
                    string DecimalSeparator = ProgramProperties.DecimalSeparator;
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

        public void ShowTree()
        {
            treeView1.Nodes.Clear();
            // c follows the position in ColumnNames even for skipped names, keeping ColumValues[c]
            // aligned with the node being built.
            int c = 0;
            foreach (string s in ColumnNames)
            {
                if (checkBoxAllVariables.Checked == false)
                    if (!SelectedVals.Contains(s)) { c++; continue; }

                TreeNode tn = new TreeNode(s);
                // A rebuilt tree keeps the checks of the entries in the selected list.
                tn.Checked = MultiSelect && listBoxSelectedItems.Items.Cast<VariableValueSelection>().Any(v => v.Name == s && v.IsRoot);
                // Tag records the level: 0 for a variable, 1 for one of its values.
                tn.Tag = 0;
                foreach (string s1 in ColumValues[c])
                {
                    TreeNode tn1 = new TreeNode(s1);
                    tn1.Checked = MultiSelect && listBoxSelectedItems.Items.Cast<VariableValueSelection>().Any(v => v.Name == s1 && !v.IsRoot);
                    tn1.Tag = 1;
                    tn.Nodes.Add(tn1);
                }
                treeView1.Nodes.Add(tn);
                c++;
            }
            treeView1.ExpandAll();
        }

       
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string s = e.Node.Text;
            // Level 0 nodes are variables and deeper ones are values; single-select keeps exactly
            // one entry.
            VariableValueSelection v = new VariableValueSelection(s,e.Node.Level==0);
            listBoxSelectedItems.Items.Clear();
            listBoxSelectedItems.Items.Add(v);
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {   
            if (e.Node.Checked)
            {
                string s = e.Node.Text;
                VariableValueSelection v = new VariableValueSelection(s,e.Node.Level==0);
                if (!MultiSelect)  listBoxSelectedItems.Items.Clear();
                listBoxSelectedItems.Items.Add(v);
            }
            else
            {
                string Name=e.Node.Text;
                bool IsRoot = (e.Node.Level == 0);

                // Only the first entry matching both name and level is removed, so a value and a
                // variable with the same text stay distinct.
                for (int c = 0; c < listBoxSelectedItems.Items.Count; c++)
                {
                    VariableValueSelection v1 = (VariableValueSelection)listBoxSelectedItems.Items[c];
                    if (v1.Name == Name && v1.IsRoot==IsRoot)
                    {
                        listBoxSelectedItems.Items.RemoveAt(c);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Example: selected list age (variable), 10, 20, sex (variable), M gives list(c("age", 10,
        /// 20), c("sex", "M")); values a and b alone give c("a", "b").
        /// </summary>
        public string GetSelection()
        {
            bool HaveRoots = false;

            // Any checked top-level node means a variable was picked, which forces list(...)
            // around the result.
            foreach (TreeNode tn in treeView1.Nodes)
            {
                if (tn.Checked)
                {
                    HaveRoots = true;
                    break;
                }
            }

            if (listBoxSelectedItems.Items.Count == 0)
            {
                return "";
            }
            else if (listBoxSelectedItems.Items.Count == 1)
            {
                string Name= listBoxSelectedItems.Items[0].ToString();
                if (HaveRoots)
                {
                    // A lone checked variable is returned as list("name").
                    return @"list(" + CheckNumer(Name) + ")";
                }
                else
                {
                    return CheckNumer(Name);
                }
            }
            else
            {
                List<String> SelectedVariablesList=new List<string>();

                int c = 0;
                string Result="c(";
                foreach (VariableValueSelection v in listBoxSelectedItems.Items)
                {
                    if (v.IsRoot)
                    {
                        // A variable starts a new group; the group built so far is closed and
                        // stored unless nothing has been added to it yet.
                        if(Result!="c(") 
                        {
                            Result+=")";
                            SelectedVariablesList.Add(Result);
                        }
                        Result = "c(" + CheckNumer(v.Name);
                        // c counts the group's entries, so a comma goes before every value after
                        // the first.
                        c = 1;
                    }
                    else
                    {
                        if (c != 0) Result += ", ";
                        string s = CheckNumer(v.Name);
                        Result += s;
                        
                        c++;
                    }
                }
                Result += ")";
                SelectedVariablesList.Add(Result);

                // Several groups or any checked variable turn the result into list(...) of the
                // comma-separated groups.
                if(HaveRoots==true || SelectedVariablesList.Count>1)
                {
                    string Result1 = "list(";
                    for (int i = 0; i < SelectedVariablesList.Count; i++)
                    {
                        if (i != 0) Result1 += ", ";
                        Result1 += SelectedVariablesList[i];
                    }
                    Result1 += ")";
                    return Result1;
                }
                else return Result;
            }
        }

        /// <summary>
        /// Turning show-all off hides variables not in SelectedVals, but their entries stay in the
        /// selected list.
        /// </summary>
        private void checkBoxAllVariables_CheckedChanged(object sender, EventArgs e)
        {
            ShowTree();
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            // An index below 1 means no selection or the top row, and neither moves.
            if (listBoxSelectedItems.SelectedIndex < 1) return;
            int index = listBoxSelectedItems.SelectedIndex;
            object o = listBoxSelectedItems.Items[index];
            listBoxSelectedItems.Items.RemoveAt(index);
            listBoxSelectedItems.Items.Insert(index - 1, o);
            listBoxSelectedItems.SelectedIndex = index - 1;
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listBoxSelectedItems.SelectedIndex < 0) return;
            // The last row cannot move down.
            if (listBoxSelectedItems.SelectedIndex > listBoxSelectedItems.Items.Count - 2) return;
            int index = listBoxSelectedItems.SelectedIndex;
            object o = listBoxSelectedItems.Items[index];
            listBoxSelectedItems.Items.RemoveAt(index);
            listBoxSelectedItems.Items.Insert(index + 1, o);
            listBoxSelectedItems.SelectedIndex = index + 1;
        }
    }
}
