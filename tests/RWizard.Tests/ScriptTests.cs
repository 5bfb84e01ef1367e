/*
 * Tests the script editor pane against an R engine and an output pane that the tests share through
 * EngineFixture, plus two tests that start the whole main form. The constructor links the editor
 * to the engine, output, data and graphic panes and opens one empty script, so every test starts
 * with exactly one tab. The tests load, edit and save files, undo and redo edits, run a script
 * under each evaluation method, build the function tree, and find and replace text. Run always
 * clears the R workspace, the error file and the output first, so each result reflects one run
 * only.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RWizard.Tests
{
    public class ScriptTests : IClassFixture<EngineFixture>, IDisposable
    {
        private readonly EngineFixture F;
        /// <summary>
        /// xUnit builds a new instance of the test class for each fact, so every test gets its own
        /// editor while the fixture's engine stays shared.
        /// </summary>
        private readonly RScripts Scripts = new RScripts();

        public ScriptTests(EngineFixture Fixture)
        {
            F = Fixture;
            Scripts.Engine = F.Engine;
            Scripts.ROutput = F.Output;
            Scripts.rDataUC = new RDataUserControl();
            Scripts.rDataUC.Engine = F.Engine;
            Scripts.rGraphicWindow = new RGraphicWindow();
            Scripts.rGraphicWindow.Engine = F.Engine;
            Scripts.CreateControl();
            // This first tab is why the open test counts three tabs after it loads the same file
            // twice.
            Scripts.AddNewScript("", "Script1", "");
        }

        public void Dispose()
        {
            Scripts.rDataUC.Dispose();
            Scripts.rGraphicWindow.Dispose();
            Scripts.Dispose();
        }

        private object[] PageInfo()
        {
            // The current text box's Tag is its TabPage, and the page's Tag is an object array.
            // The open test reads element 1 as the unsaved-changes flag: true after an edit and
            // false after a save.
            return (object[])((TabPage)Scripts.CurrentScriptTextBox.Tag).Tag;
        }

        [Fact]
        public void OpenEditSaveAndReopenAScript()
        {
            // A unique name keeps repeated or parallel runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "open" + Guid.NewGuid().ToString("N") + ".R");
            // The file is written with CRLF endings. The next asserts show that the box holds only
            // LF, and the save assert shows that CRLF is written back.
            File.WriteAllText(file, "a <- 1\r\nb <- 2\r\n");
            Scripts.LoadScript(file);
            SyntaxRichTextBox box = Scripts.CurrentScriptTextBox;
            Assert.Equal("a <- 1\nb <- 2\n", box.Text);
            Assert.Equal(Path.GetFileName(file), Scripts.tabControlScripts.SelectedTab.Text);

            box.Select(box.TextLength, 0);
            box.SelectedText = "c <- 3\n";
            // The change handler is called directly. It adds the "*" to the tab text and sets the
            // flag.
            Scripts.CurrentScriptChanged();
            Assert.Equal(Path.GetFileName(file) + "*", Scripts.tabControlScripts.SelectedTab.Text);
            Assert.True((bool)PageInfo()[1]);

            Scripts.SaveScriptClicked();
            Assert.Equal("a <- 1\r\nb <- 2\r\nc <- 3\r\n", File.ReadAllText(file));
            Assert.False((bool)PageInfo()[1]);
            Assert.Equal(Path.GetFileName(file), Scripts.tabControlScripts.SelectedTab.Text);

            // Loading a file that is already open opens another tab instead of selecting the
            // existing one. Tab 1 is still the first load, and its box is the one that was edited.
            Scripts.LoadScript(file);
            Assert.Equal("a <- 1\nb <- 2\nc <- 3\n", Scripts.CurrentScriptTextBox.Text);
            Assert.Equal(3, Scripts.tabControlScripts.TabPages.Count);
            Assert.Equal(3, Scripts.ScriptTextBoxes.Count);
            Scripts.tabControlScripts.SelectedIndex = 1;
            Assert.Same(box, Scripts.CurrentScriptTextBox);
            File.Delete(file);
        }

        [Fact]
        public void UndoAndRedoStopAtTheOpenedText()
        {
            Scripts.AddNewScript("x <- 1", "Script2", "");
            SyntaxRichTextBox box = Scripts.CurrentScriptTextBox;
            // Undo is disabled right after the script opens, so its initial text is the bottom of
            // the undo history.
            Assert.False(Scripts.toolStripButtonUndo.Enabled);
            box.Select(box.TextLength, 0);
            box.SelectedText = "2";
            box.SelectedText = "3";
            // Each undo removes one insertion: "x <- 123" becomes "x <- 12" and then "x <- 1". A
            // third undo changes nothing and disables the button.
            Scripts.toolStripButtonUndo_Click(null, EventArgs.Empty);
            Assert.Equal("x <- 12", box.Text);
            Scripts.toolStripButtonUndo_Click(null, EventArgs.Empty);
            Assert.Equal("x <- 1", box.Text);
            Scripts.toolStripButtonUndo_Click(null, EventArgs.Empty);
            Assert.Equal("x <- 1", box.Text);
            Assert.False(Scripts.toolStripButtonUndo.Enabled);
            Scripts.toolStripButtonRedo_Click(null, EventArgs.Empty);
            Assert.Equal("x <- 12", box.Text);
        }

        /// <summary>
        /// What the run printed and, behind "|", the variables it left.
        /// </summary>
        private string Run(EvaluationMethod Method, string Code)
        {
            // The workspace and the error file are cleared so that ls() and the file contents come
            // only from this run. An example return value is "[1] 11\n|v1".
            F.Engine.EvaluateIntern("rm(list = ls())");
            File.Delete(ProgramProperties.AppDataPath + "/ErrorFile.txt");
            F.Output.Clear();
            Scripts.CurrentScriptTextBox.Text = Code;
            Scripts.EvaluationMethod = Method;
            Scripts.Execute_Click(null, EventArgs.Empty);
            return F.Output.richTextBoxOutput.Text + "|" + string.Join(",", F.Engine.EvaluateIntern("sort(ls())"));
        }

        private void AssertRunWithSyntaxErrorInLineThree(EvaluationMethod Method, string Expected)
        {
            // Line three fails to parse, and every method writes "unexpected '*'" to the error
            // file. The expected strings show what each method does. Parse and ScriptMode run
            // nothing. Eager runs until the bad line and leaves v1. RGui echoes each expression
            // after "> ", skips the bad line, goes on to print 110, and never creates v2.
            Assert.Equal(Expected, Run(Method, "v1 <- 10\nprint(v1 + 1)\nv2 <- v1 +* 2\nv1 + 100\n"));
            Assert.Contains("unexpected '*'", File.ReadAllText(ProgramProperties.AppDataPath + "/ErrorFile.txt"));
        }

        [Fact]
        public void EachEvaluationMethodOnAScriptWithASyntaxErrorInLineThree()
        {
            AssertRunWithSyntaxErrorInLineThree(EvaluationMethod.Parse, "|");
            AssertRunWithSyntaxErrorInLineThree(EvaluationMethod.Eager, "[1] 11\n|v1");
            AssertRunWithSyntaxErrorInLineThree(EvaluationMethod.RGui, "> v1 <- 10\n> print(v1 + 1)\n[1] 11\n> v1 + 100\n[1] 110\n|v1");
            AssertRunWithSyntaxErrorInLineThree(EvaluationMethod.ScriptMode, "|");
            // Without the error, ScriptMode prints only explicit print output, so "v1 + 100" shows
            // nothing, but both variables are created.
            Assert.Equal("[1] 11\n|v1,v2", Run(EvaluationMethod.ScriptMode, "v1 <- 10\nprint(v1 + 1)\nv2 <- v1 * 2\nv1 + 100\n"));
            // RGui echoes the continuation lines of a multi-line expression after "+ ".
            Assert.Equal("> f <- function(x) {\n+   x * 2\n+ }\n> f(4)\n[1] 8\n|f", Run(EvaluationMethod.RGui, "f <- function(x) {\n  x * 2\n}\nf(4)\n"));

            F.Output.Clear();
            Scripts.CurrentScriptTextBox.Text = "f(1)\nf(2)\n";
            // "f(1)\n" is 5 characters long, so Select(5, 4) covers "f(2)". Only the selection
            // runs, and it uses the f left by the previous RGui run: 2 * 2 gives "[1] 4".
            Scripts.CurrentScriptTextBox.Select(5, 4);
            Scripts.EvaluationMethod = EvaluationMethod.Parse;
            Scripts.Execute_Click(null, EventArgs.Empty);
            Assert.Equal("[1] 4\n", F.Output.richTextBoxOutput.Text);
        }

        [Fact]
        public void FunctionTreeOfASmallScript()
        {
            Scripts.CurrentScriptTextBox.Text = "library(stats)\nsq <- function(x) {\n  y <- x^2 # { not a brace\n  y\n}\nfor (i in 1:3) {\n  print(sq(i))\n}\nif (TRUE) {\n  z <- \"}\"\n} else {\n  z <- 2\n}\n";
            Scripts.toolStripButtonShowHideParseTree_Click(null, EventArgs.Empty);
            Scripts.toolStripButtonShowHideParseTree_Click(null, EventArgs.Empty);
            // The two clicks end with the tree panel shown, and the tree is built from the current
            // text.
            Assert.False(Scripts.splitContainer2.Panel2Collapsed);
            TreeNodeCollection nodes = Scripts.treeViewFunctions.Nodes;
            // Each node's text is the line or line range, the kind in brackets, and the block's
            // first line. Inner lines become child nodes.
            Assert.Equal(new[] { "1 [Library] : library(stats)", "2-5 [Function] : sq <- function(x) {", "6-8 [Loop] : for (i in 1:3) {", "9-13 [IfElse] : if (TRUE) {" },
                new[] { nodes[0].Text, nodes[1].Text, nodes[2].Text, nodes[3].Text });
            Assert.Equal(4, nodes.Count);
            Assert.Equal("3 [Assignment] : y <- x^2 # { not a brace", nodes[1].Nodes[0].Text);
            // The if node keeps its else line separately, and the children from both branches sit
            // under the one node.
            Assert.Equal("} else {", ((ScriptLine)nodes[3].Tag).LineTextElse);
            Assert.Equal(new[] { "10 [Assignment] : z <- \"}\"", "12 [Assignment] : z <- 2" }, new[] { nodes[3].Nodes[0].Text, nodes[3].Nodes[1].Text });

            // Selecting a node selects that whole line in the editor, including its leading
            // spaces.
            Scripts.treeViewFunctions.SelectedNode = nodes[3].Nodes[1];
            Assert.Equal("  z <- 2", Scripts.CurrentScriptTextBox.SelectedText);
        }

        [Fact]
        public void FindAndReplaceInTheCurrentScript()
        {
            Scripts.CurrentScriptTextBox.Text = "a <- 1\nb <- a + a\n";
            using (FindReplaceDialog dialog = new FindReplaceDialog(Scripts))
            {
                dialog.textBoxFind.Text = "a";
                dialog.textBoxReplace.Text = "xy";
                // The first Replace only finds the match at 0. The second Replace replaces it and
                // moves to the next match: "xy <- 1\n" is 8 characters and "b <- " is 5 more,
                // giving 13.
                Assert.True(dialog.Replace());
                Assert.Equal(0, Scripts.CurrentScriptTextBox.SelectionStart);
                Assert.True(dialog.Replace());
                Assert.Equal("xy <- 1\nb <- a + a\n", Scripts.CurrentScriptTextBox.Text);
                Assert.Equal(13, Scripts.CurrentScriptTextBox.SelectionStart);
                // ReplaceAll returns how many replacements it made: the two remaining "a".
                Assert.Equal(2, dialog.ReplaceAll());
                Assert.Equal("xy <- 1\nb <- xy + xy\n", Scripts.CurrentScriptTextBox.Text);
                // A single undo reverts the whole ReplaceAll.
                Scripts.toolStripButtonUndo_Click(null, EventArgs.Empty);
                Assert.Equal("xy <- 1\nb <- a + a\n", Scripts.CurrentScriptTextBox.Text);
                dialog.textBoxFind.Text = "q";
                Assert.False(dialog.FindNext());
            }
        }
    }

    /// <summary>
    /// Each test starts a complete main form and closes it in finally, even when an assert fails.
    /// </summary>
    public class ScriptMainFormTests
    {
        [Fact]
        public void TheComboChangesEvaluationMethodThroughTheMainFormsHandler()
        {
            RWizardMainForm main = MainFormFixture.Start();
            try
            {
                // The combo's order is Parse, Eager, RGui, ScriptMode, so index 3 is ScriptMode
                // and index 1 is Eager.
                main.rScripts1.toolStripComboBoxEvalMethod.SelectedIndex = 3;
                Assert.Equal(EvaluationMethod.ScriptMode, main.rScripts1.EvaluationMethod);
                main.rScripts1.toolStripComboBoxEvalMethod.SelectedIndex = 1;
                Assert.Equal(EvaluationMethod.Eager, main.rScripts1.EvaluationMethod);
            }
            finally
            {
                MainFormFixture.Close(main);
            }
        }

        [Fact]
        public void AnRGuiRunShowsEachErrorAndWarningOnceAfterItsExpression()
        {
            RWizardMainForm main = MainFormFixture.Start();
            try
            {
                main.rOutput1.Clear();
                // The script mixes errors, a warning and plain output. The expected text shows
                // each message exactly once, right after the expression that caused it.
                main.rScripts1.CurrentScriptTextBox.Text = "log(\"a\")\nprint(111)\nas.integer(\"x\")\nsqrt(\"b\")\nprint(222)\n";
                main.rScripts1.EvaluationMethod = EvaluationMethod.RGui;
                main.rScripts1.Execute_Click(null, EventArgs.Empty);
                // A second event of the watcher for the last write would come within this time.
                for (int n = 0; n < 50; n++)
                {
                    // Pumping messages for about half a second (50 × 10 ms) lets any late events
                    // queued on the UI thread reach the output before the assert.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal("> log(\"a\")\nError in log(\"a\") : non-numeric argument to mathematical function\n> print(111)\n[1] 111\n"
                    + "> as.integer(\"x\")\n[1] NA\nWarning message:\nNAs introduced by coercion\n"
                    + "> sqrt(\"b\")\nError in sqrt(\"b\") : non-numeric argument to mathematical function\n> print(222)\n[1] 222\n", main.rOutput1.richTextBoxOutput.Text);
            }
            finally
            {
                MainFormFixture.Close(main);
            }
        }
    }
}
