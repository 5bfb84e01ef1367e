/*
 * Drives the RWFunctionEditor dialog, which builds an R call from a manual, and checks the command
 * text it produces. Every test starts from the same hand-written manual given by Manual, usually
 * wrapped by Editor. Each test then sets values through grid cells, SetValue or a viewer dialog,
 * and reads the result back through GetCommand or through the string array raised by
 * CommandCreated. The accept button's handler and the main form's handler are private, so
 * reflection reaches them. The EngineFixture's R session is shared by the whole class, so data
 * frames created in one test remain visible to later ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// Only the tests that list or read R data frames need the fixture's engine; the others never
    /// start R code.
    /// </summary>
    public class FunctionEditorTests : IClassFixture<EngineFixture>
    {
        private readonly EngineFixture F;

        public FunctionEditorTests(EngineFixture Fixture)
        {
            F = Fixture;
        }

        /// <summary>
        /// A manual of fn with the variant fn(x, y = 2, data, method) written by hand.
        /// </summary>
        static RFunctionMan Manual()
        {
            // The variant's Name is the full call text. The argument order x, y, data, method
            // fixes the grid rows the tests index: row 0 is x and row 3 is method.
            RFunctionVariant variant = new RFunctionVariant { Name = "fn(x, y = 2, data, method)", Arguments = new List<RFunctionArg>() };
            foreach (string name in new[] { "x", "y", "data", "method" }) variant.Arguments.Add(new RFunctionArg { Name = name });
            // Only y has a default. In the commands asserted below, y is written only when it is
            // given a value, as with y = 5, so the default is never written by itself.
            variant.Arguments[1].DefaultValue = "2";
            return new RFunctionMan { NameSection = "fn", Package = "pkg", Variants = new List<RFunctionVariant> { variant } };
        }

        /// <summary>
        /// Passes fn.RequiredArguments itself, so names added to fn before this call count as
        /// required. The values table pre-fills arguments by name. No engine is attached here, so
        /// tests that read R data must set editor.RWizard afterwards.
        /// </summary>
        static RWFunctionEditor Editor(RWizardApplicationsFunction fn, Hashtable values)
        {
            return new RWFunctionEditor(Manual(), new List<string>(), values, "", null, fn.RequiredArguments, fn, "", true, new List<string>(), new List<string>(), new List<string>(), null, false);
        }

        [Fact]
        public void RequiredArgumentLeftEmptyIsNamedThenFilledIsWritten()
        {
            RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
            fn.RequiredArguments.Add("x");
            RWFunctionEditor editor = Editor(fn, new Hashtable());
            // With x required and empty, CheckRequired returns the missing name. After cell 1 of
            // row 0 (x's value column) is filled, it returns the empty string, and only the filled
            // argument appears in the command.
            Assert.Equal("x", editor.CheckRequired());
            editor.dataGridViewArguments.Rows[0].Cells[1].Value = "3";
            Assert.Equal("", editor.CheckRequired());
            Assert.Equal("fn(x = 3)", editor.GetCommand());
        }

        [Fact]
        public void ValueSetChosenInSelectValueDialogBecomesTheValue()
        {
            RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
            // A multi-select ValueSet viewer offers a, b and c as check boxes. The values are
            // strings, so each one is quoted in the command.
            fn.Arguments.Add(new RWizardApplicationGenericArgument { Name = "method", Viewer = "ValueSet", AllowMultiSelect = true, PosibleValues = new ArgumentPossibleValues(true, new ArrayList { "a", "b", "c" }) });
            RWFunctionEditor editor = Editor(fn, new Hashtable());
            SelectValueDialog dialog = (SelectValueDialog)editor.CreateViewerDialog("method");
            // Index 2 is checked before index 0. The expected c("c","a") therefore follows the
            // order of checking, not the list order.
            dialog.checkedListBoxValues.SetItemChecked(2, true);
            dialog.checkedListBoxValues.SetItemChecked(0, true);
            editor.SetValueFromDialog("method", dialog);
            Assert.Equal("fn(method = c(\"c\",\"a\"))", editor.GetCommand());
        }

        [Fact]
        public void ManualValueSetChosenInSelectValueDialogBecomesTheValueAsWritten()
        {
            RFunctionMan manual = Manual();
            // Manual value sets are stored already quoted and are written as they stand, with no
            // second pair of quotes added.
            manual.ValueSets["method"] = new List<string> { "\"a\"", "\"b\"" };
            // There is no application function here, so the only viewer comes from the manual's
            // ValueSets.
            RWFunctionEditor editor = new RWFunctionEditor(manual, new List<string>(), new Hashtable(), "", null, new List<string>(), null, "", false, new List<string>(), new List<string>(), new List<string>(), null, false);
            // x has no value set, so no viewer dialog is created for it.
            Assert.Null(editor.CreateViewerDialog("x"));
            SelectValueDialog dialog = (SelectValueDialog)editor.CreateViewerDialog("method");
            // This dialog uses a single-select list box rather than the checked list; index 1 is
            // "b".
            dialog.listBox1.SelectedIndex = 1;
            editor.SetValueFromDialog("method", dialog);
            Assert.Equal("fn(method = \"b\")", editor.GetCommand());
        }

        [Fact]
        public void ApplicationFunctionStartsOnTheVariantThatCallsIt()
        {
            RFunctionMan manual = Manual();
            // other(x) has no method argument. The expected fn(method = 2) can only come from the
            // editor opening on the variant whose name matches the function, not on index 0.
            manual.Variants.Insert(0, new RFunctionVariant { Name = "other(x)", Arguments = new List<RFunctionArg> { new RFunctionArg { Name = "x" } } });
            RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
            RWFunctionEditor editor = new RWFunctionEditor(manual, new List<string>(), new Hashtable(), "", null, fn.RequiredArguments, fn, "", true, new List<string>(), new List<string>(), new List<string>(), null, false);
            // SetValue takes R text, so 2 is written unquoted.
            editor.SetValue("method", "2");
            Assert.Equal("fn(method = 2)", editor.GetCommand());
        }

        [Fact]
        public void SwitchingToAVariantWithADataArgumentListsRsDataFrames()
        {
            // Gives the shared R session one known data frame name to look for.
            F.Engine.EvaluateIntern("dsw <- data.frame(a = 1)");
            RFunctionMan manual = Manual();
            manual.Variants.Insert(0, new RFunctionVariant { Name = "fn(x)", Arguments = new List<RFunctionArg> { new RFunctionArg { Name = "x" } } });
            // Neither an application function nor an engine is passed in. The engine is attached
            // before the variant switch that reads R's data frames.
            RWFunctionEditor editor = new RWFunctionEditor(manual, new List<string>(), new Hashtable(), "", null, new List<string>(), null, "", true, new List<string>(), new List<string>(), new List<string>(), null, false);
            editor.RWizard = F.Engine;
            // Index 1 is the manual's fn(x, y = 2, data, method) variant, the one with a data
            // argument. Selecting it fills comboBoxData.
            editor.comboBoxVariants.SelectedIndex = 1;
            Assert.Contains("dsw", editor.comboBoxData.Items.Cast<string>());
        }

        [Fact]
        public void FormulaFromCreateFormulaFormGivesTheValueSetItsOperators()
        {
            // y, the first term, is the response; a and b, checked at indices 1 and 2, form the
            // right-hand side.
            CreateFormulaForm form = new CreateFormulaForm(new List<string> { "y", "a", "b" });
            form.checkedListBoxTerms.SetItemChecked(1, true);
            form.checkedListBoxTerms.SetItemChecked(2, true);
            // Operator index 1 joins the terms with *, as the expected y ~ a * b shows.
            form.comboBoxOperator.SelectedIndex = 1;
            Assert.Equal("y ~ a * b", form.GetFormula());

            SelectValueDialog dialog = new SelectValueDialog(true, true, true);
            dialog.checkedListBoxValues.Items.AddRange(new object[] { "w", "u", "v" });
            // Index 1 of comboBoxVectorFormula makes GetValues return a formula rather than a
            // vector.
            dialog.comboBoxVectorFormula.SelectedIndex = 1;
            // Only the operators of the form's formula are kept. y, a and b are replaced by the
            // dialog's checked items w, u and v in order, and the spaces are dropped, which gives
            // w~u*v.
            dialog.SetFormula(form.GetFormula());
            for (int i = 0; i < 3; i++) dialog.checkedListBoxValues.SetItemChecked(i, true);
            Assert.Equal("w~u*v", dialog.GetValues());
        }

        [Fact]
        public void OkRaisesCommandWithPreCommandsPresetsAndReadOnlyArguments()
        {
            RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
            // The listener receives the pre-commands as one string, each followed by the platform
            // newline.
            fn.PreCommands.AddRange(new[] { "library(pkg)", "d <- iris" });
            // The preset is written as given, a quoted string, even though method is never edited.
            fn.ArgumentsToSet.Add(new KeyValuePair<string, string>("method", "\"m\""));
            fn.ReadOnlyArguments.Add("method");
            // Because data is a data argument, its value is also raised as the third element of
            // the array.
            fn.DataArguments.Add("data");
            // y = 5 comes from the initial values table.
            RWFunctionEditor editor = Editor(fn, new Hashtable { { "y", "5" } });
            editor.SetValue("data", "subset(d, x > 1)");
            // A subset call shows its condition in labelFilter, taken after the comma and so
            // starting with a space.
            Assert.Equal(" x > 1", editor.labelFilter.Text);
            // Row 3 is method, which is read-only; row 0, x, stays editable.
            Assert.True(editor.dataGridViewArguments.Rows[3].Cells[1].ReadOnly);
            Assert.False(editor.dataGridViewArguments.Rows[0].Cells[1].ReadOnly);
            string[] created = null;
            editor.CommandCreated += (s, c) => created = c;
            // btAccept_Click is private, so it is invoked by reflection with a null sender and
            // null arguments.
            typeof(RWFunctionEditor).GetMethod("btAccept_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
            string nl = System.Environment.NewLine;
            // The raised array holds the pre-commands, the manual's package, the data argument's
            // value and the command, in that order.
            Assert.Equal(new[] { "library(pkg)" + nl + "d <- iris" + nl, "pkg", "subset(d, x > 1)", "fn(y = 5, data = subset(d, x > 1), method = \"m\")" }, created);
        }

        [Fact]
        public void MainFormInsertsTheCreatedCommandIntoTheScript()
        {
            // Starts a real main form; the finally block closes it even when an assertion fails.
            RWizardMainForm main = MainFormFixture.Start();
            try
            {
                RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
                fn.PreCommands.Add("d <- iris");
                RWFunctionEditor editor = Editor(fn, new Hashtable { { "y", "5" } });
                // The form's handler is private, so a delegate is bound to it by name, just as a
                // subscription from the form would be.
                editor.CommandCreated += (EventHandler<string[]>)System.Delegate.CreateDelegate(typeof(EventHandler<string[]>), main, "FnEditor_CommandCreated");
                typeof(RWFunctionEditor).GetMethod("btAccept_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
                // The pre-commands end with the platform newline, while the inserted command ends
                // with a plain \n.
                Assert.Equal("d <- iris" + System.Environment.NewLine + "fn(y = 5)\n", main.rScripts1.CurrentScriptTextBox.Text);
                // A tab title ending in * marks the script as changed after the insert.
                Assert.EndsWith("*", ((System.Windows.Forms.TabPage)main.rScripts1.CurrentScriptTextBox.Tag).Text);

                // A line over 4000 characters is cut at its last break outside quotes within 1000
                // characters; after the cut the rest has none but its leading comma.
                SyntaxRichTextBox script = main.rScripts1.CurrentScriptTextBox;
                // The line is 500 spaces, a comma, then a quoted run of 3998 spaces: 4501
                // characters in all. The comma at index 500 is the only break outside quotes.
                // Cutting there leaves 500 characters, then 4001 (the comma, two quotes and 3998
                // spaces).
                script.Text = new string(' ', 500) + ",\"" + new string(' ', 3998) + "\"";
                // CheckLineSize runs on a task with a 20-second limit, so a cut that never
                // finishes fails the assertion instead of stalling the run.
                Assert.True(System.Threading.Tasks.Task.Run(() => script.CheckLineSize()).Wait(20000));
                // Empty lines left by the cut are ignored in the count.
                Assert.Equal(new[] { 500, 4001 }, script.Lines.Where(l => l != "").Select(l => l.Length));
            }
            finally
            {
                MainFormFixture.Close(main);
            }
        }
    
        [Fact]
        public void DataSetFromRAndItsValuesChosenInSelectVariableDialog()
        {
            // Column g has two distinct values, a and b; column n has three.
            F.Engine.EvaluateIntern("dv <- data.frame(g = c('a', 'b', 'a'), n = c(1, 2, 3))");
            RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
            // SecondValueField names the argument, data, whose data set supplies the values
            // offered for method.
            fn.Arguments.Add(new RWizardApplicationGenericArgument { Name = "method", Viewer = "DataValuesViewer", SecondValueField = "data", AllowMultiSelect = true });
            RWFunctionEditor editor = Editor(fn, new Hashtable { { "data", "dv" } });
            editor.RWizard = F.Engine;
            // ShowData must be on and the engine attached before FillDataSets lists R's data sets;
            // the preset data = dv then selects dv.
            editor.ShowData = true;
            editor.FillDataSets();
            Assert.Equal("dv", editor.comboBoxData.SelectedItem);
            editor.ShowDataRows();
            // ShowDataRows loads all three rows of dv, and row 1 of column g holds b.
            Assert.Equal(3, editor.dataGridViewData.Rows.Count);
            Assert.Equal("b", editor.dataGridViewData.Rows[1].Cells[0].Value);

            SelectVariableDialog dialog = (SelectVariableDialog)editor.CreateViewerDialog("method");
            System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)dialog.Controls.Find("treeView1", true)[0];
            // The tree has one node per column, each holding that column's distinct values; g has
            // exactly a and b.
            Assert.Equal(new[] { "g", "n" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            // Checking b under g and the third value, 3, under n gives c("b", 3). The character
            // value is quoted and the number is not.
            tree.Nodes[0].Nodes[1].Checked = true;
            tree.Nodes[1].Nodes[2].Checked = true;
            editor.SetValueFromDialog("method", dialog);
            Assert.Equal("fn(data = dv, method = c(\"b\", 3))", editor.GetCommand());
        }

        [Fact]
        public void DescriptionIsInTheCurrentManualExtensionsLanguageWhenItHasOne()
        {
            RFunctionMan manual = Manual();
            // Only x gets a Spanish text; y has just its plain Description.
            manual.Variants[0].Arguments[0].Description = "the x";
            manual.Variants[0].Arguments[0].SetDescription("Spanish", "la x");
            manual.Variants[0].Arguments[1].Description = "the y";
            RWFunctionEditor editor = new RWFunctionEditor(manual, new List<string>(), new Hashtable(), "", null, new List<string>(), null, "", false, new List<string>(), new List<string>(), new List<string>(), null, false);
            // Column 3 holds the description. The test relies on the current manual extensions
            // language being Spanish for x, and y falls back to its plain text.
            Assert.Equal("la x", editor.dataGridViewArguments.Rows[0].Cells[3].Value);
            Assert.Equal("the y", editor.dataGridViewArguments.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void NestedEditorWritesTheCalledFunctionWithItsPresetsAndRaisesNothing()
        {
            RWizardApplicationsFunction called = new RWizardApplicationsFunction { Name = "fn" };
            // The called function presets y = 7, which the nested editor must write.
            called.ArgumentsToSet.Add(new KeyValuePair<string, string>("y", "7"));
            RWizardApplicationsFunction fn = new RWizardApplicationsFunction { Name = "fn" };
            // method is an argument whose value is itself a call to the function described by
            // called.
            fn.FunctionArguments.Add(new RWizardApplicationsFunctionFunctionArgument { Name = "method", Function = called });
            // The nested editor is created from the outer editor for the function argument, with a
            // fresh manual.
            RWFunctionEditor nested = Editor(fn, new Hashtable()).CreateNestedEditor(fn.FunctionArguments[0], Manual());
            bool raised = false;
            nested.CommandCreated += (s, c) => raised = true;
            // Accepting the nested editor raises nothing. It only closes with OK, and its command
            // is read back through GetCommand.
            typeof(RWFunctionEditor).GetMethod("btAccept_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nested, new object[] { null, null });
            Assert.False(raised);
            Assert.Equal(System.Windows.Forms.DialogResult.OK, nested.DialogResult);
            Assert.Equal("fn(y = 7)", nested.GetCommand());
        }
    }
}
