/*
 * Checks the text that the value and variable selection dialogs return, using their controls
 * without showing them. SelectValueDialog joins chosen values into an R expression, and
 * SelectVariableDialog builds an R list from the checked variables and their values.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace RWizard.Tests
{
    public class DialogTests
    {
        [Fact]
        public void ValueDialogMultiSelectQuotesTextAndKeepsNumbers()
        {
            // The first argument turns on multiple selection, which uses the checked list box
            // instead of listBox1.
            SelectValueDialog dialog = new SelectValueDialog(true, false, false);
            dialog.checkedListBoxValues.Items.AddRange(new object[] { "1", "x", "y" });
            dialog.checkedListBoxValues.SetItemChecked(0, true);
            dialog.checkedListBoxValues.SetItemChecked(1, true);
            // The number 1 stays bare, x is quoted, and the unchecked y is left out.
            Assert.Equal("c(1,\"x\")", dialog.GetValues());
        }

        [Fact]
        public void ValueDialogSingleSelectWithNothingSelectedIsEmpty()
        {
            SelectValueDialog dialog = new SelectValueDialog(false, false, false);
            dialog.listBox1.Items.AddRange(new object[] { "a", "b" });
            Assert.Equal("", dialog.GetValues());
        }

        [Fact]
        public void VariableDialogGroupsACheckedVariableWithItsValues()
        {
            ArrayList names = new ArrayList { "x", "y" };
            List<HashSet<string>> values = new List<HashSet<string>> { new HashSet<string> { "a", "b" }, new HashSet<string> { "d" } };
            // The value sets line up with the names by index, so a and b belong to x.
            SelectVariableDialog dialog = new SelectVariableDialog(names, values, new List<string>(), true, false);
            TreeView tree = (TreeView)dialog.Controls.Find("treeView1", true)[0];
            tree.Nodes[0].Checked = true;
            tree.Nodes[0].Nodes[0].Checked = true;
            tree.Nodes[0].Nodes[1].Checked = true;
            // A checked variable with checked values becomes one vector of its name followed by
            // those values.
            Assert.Equal("list(c(\"x\", \"a\", \"b\"))", dialog.GetSelection());
        }

        [Fact]
        public void VariableDialogKeepsTheChecksWhenAllVariablesAreShown()
        {
            ArrayList names = new ArrayList { "x", "y" };
            List<HashSet<string>> values = new List<HashSet<string>> { new HashSet<string> { "a" }, new HashSet<string> { "d" } };
            SelectVariableDialog dialog = new SelectVariableDialog(names, values, new List<string> { "x" }, true, false);
            TreeView tree = (TreeView)dialog.Controls.Find("treeView1", true)[0];
            tree.Nodes[0].Checked = true;
            ((CheckBox)dialog.Controls.Find("checkBoxAllVariables", true)[0]).Checked = true;
            // Showing all variables keeps the earlier check on x.
            Assert.Equal("list(\"x\")", dialog.GetSelection());
            tree.Nodes[0].Checked = false;
            // With nothing checked, the selection is the empty string.
            Assert.Equal("", dialog.GetSelection());
        }
    }
}
