using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Basics;

namespace RWizard
{
    /// <summary>
    /// The script editor pane: one tab per script, each a SyntaxRichTextBox whose Tag is its TabPage;
    /// the TabPage's Tag is object[]{name, bool modified, string path} (path "" while not saved).
    /// Panel2 of splitContainer2 shows the function tree of the current script.
    /// </summary>
    public partial class RScripts : UserControl
    {
        public RWizardMainForm MainForm = null;
        public RWizardEngine Engine = null;
        public ROutput ROutput = null;
        public RDataUserControl rDataUC = null;
        public RCommandReference RCommandReference = null;
        public RGraphicWindow rGraphicWindow = null;
        public SyntaxRichTextBox CurrentScriptTextBox = null;
        public List<SyntaxRichTextBox> ScriptTextBoxes = new List<SyntaxRichTextBox>();
        /// <summary>
        /// Set when the function tree may be out of date; the timer then rebuilds it.
        /// </summary>
        public bool FnTreeNeedsUpdate = false;
        public EvaluationMethod EvaluationMethod = EvaluationMethod.Parse;

        private const string ScriptFilter = "R Scripts(*.R)|*.R;*.r|Text Documents(*.txt)|*.txt|All Files(*.*)|*.*";
        private int ScriptCount = 0;
        private int FontSize = 10;

        private static readonly Regex LibraryLine = new Regex(@"^\s*(library|require)\s*\(");
        private static readonly Regex FunctionLine = new Regex(@"^\s*[\w.]+\s*(<<-|<-|=)\s*function\b");
        private static readonly Regex AssignmentLine = new Regex(@"^\s*[\w.]+(\$[\w.]+|\[[^\]]*\])*\s*(<<-|<-|=(?!=))");
        private static readonly Regex LoopLine = new Regex(@"^\s*((for|while)\s*\(|repeat\b)");
        private static readonly Regex IfLine = new Regex(@"^\s*if\s*\(");
        private static readonly Regex ElseWord = new Regex(@"\belse\b");
        private static readonly Regex ElseFirst = new Regex(@"(?<=^\s*)else\b");

        public RScripts()
        {
            InitializeComponent();
        }

        public void AddNewScript()
        {
            AddNewScript("", "Script" + (ScriptCount + 1), "");
        }

        /// <summary>
        /// Opens the text in a new tab and makes it the current script.
        /// </summary>
        public void AddNewScript(string Text, string Name, string Path)
        {
            ScriptCount++;
            TabPage page = new TabPage(Name);
            page.Tag = new object[] { Name, false, Path };
            SyntaxRichTextBox box = new SyntaxRichTextBox();
            box.Dock = DockStyle.Fill;
            box.Font = new Font("Courier New", FontSize);
            box.Tag = page;
            box.Text = Text;
            // Undo goes back to the text the script opened with, not to an empty box.
            box.UnDoStack.Clear();
            box.UnDoStack.Push(box.Text);
            box.KeyPress += ScriptTextBox_KeyPress;
            box.KeyDown += ScriptTextBox_KeyDown;
            page.Controls.Add(box);
            ScriptTextBoxes.Add(box);
            tabControlScripts.TabPages.Add(page);
            tabControlScripts.SelectedTab = page;
            CurrentScriptTextBox = box;
            UpdateUndoButtons();
            FnTreeNeedsUpdate = true;
        }

        private void tabControlScripts_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentScriptTextBox = (SyntaxRichTextBox)tabControlScripts.SelectedTab.Controls[0];
            UpdateUndoButtons();
            FnTreeNeedsUpdate = true;
        }

        /// <summary>
        /// Marks the current script as modified ("*" behind its tab's name).
        /// </summary>
        public void CurrentScriptChanged()
        {
            TabPage page = (TabPage)CurrentScriptTextBox.Tag;
            object[] pageInfo = (object[])page.Tag;
            page.Tag = new object[] { pageInfo[0], true, pageInfo[2] };
            page.Text = pageInfo[0] + "*";
            toolStripButtonUndo.Enabled = true;
            FnTreeNeedsUpdate = true;
        }

        /// <summary>
        /// Typed characters, Backspace, Enter, Tab, Ctrl+V and Ctrl+X change the script; other control
        /// characters (Ctrl+C, Ctrl+A...) do not.
        /// </summary>
        private void ScriptTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) || "\b\r\t\u0016\u0018".IndexOf(e.KeyChar) != -1) CurrentScriptChanged();
        }

        private void ScriptTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) CurrentScriptChanged();
        }

        private void UpdateUndoButtons()
        {
            toolStripButtonUndo.Enabled = CurrentScriptTextBox.UnDoStack.Count > 1;
            toolStripButtonRedo.Enabled = CurrentScriptTextBox.ReDoStack.Count > 0;
        }

        public void LoadScriptClicked()
        {
            string fileName = Helper.DoOpenFileDialog(ProgramProperties.Workfolder, ScriptFilter, "");
            if (fileName == "") return;
            LoadScript(fileName);
        }

        /// <summary>
        /// Opens the file in a new tab named after the file.
        /// </summary>
        public void LoadScript(string FileName)
        {
            string text = File.ReadAllText(FileName, Encoding.Default).Replace("\r\n", "\n");
            AddNewScript(text, Path.GetFileName(FileName), FileName);
        }

        public void SaveScriptClicked()
        {
            string path = (string)((object[])((TabPage)CurrentScriptTextBox.Tag).Tag)[2];
            if (path == "")
            {
                SaveScriptAsClicked();
            }
            else
            {
                SaveScript(path);
            }
        }

        public void SaveScriptAsClicked()
        {
            string name = (string)((object[])((TabPage)CurrentScriptTextBox.Tag).Tag)[0];
            if (!Path.HasExtension(name)) name += ".r";
            string fileName = Helper.DoSaveFileDialog(ProgramProperties.Workfolder, ScriptFilter, name);
            if (fileName == "") return;
            SaveScript(fileName);
        }

        /// <summary>
        /// Writes the current script to the file (with Windows line ends, as RWizardMainForm does on
        /// closing) and names its tab after the file.
        /// </summary>
        public void SaveScript(string FileName)
        {
            Helper.WriteToTextFile(FileName, CurrentScriptTextBox.Text.Replace("\n", "\r\n"));
            string name = Path.GetFileName(FileName);
            TabPage page = (TabPage)CurrentScriptTextBox.Tag;
            page.Tag = new object[] { name, false, FileName };
            page.Text = name;
        }

        public void SetFont(int Size)
        {
            FontSize = Size;
            foreach (SyntaxRichTextBox box in ScriptTextBoxes)
            {
                box.Font = new Font(box.Font.FontFamily, Size);
            }
        }

        public void Copy_Click(object sender, EventArgs e)
        {
            CurrentScriptTextBox.Copy();
        }

        public void Paste_Click(object sender, EventArgs e)
        {
            CurrentScriptTextBox.Paste();
            CurrentScriptChanged();
        }

        public void Cut_Click(object sender, EventArgs e)
        {
            CurrentScriptTextBox.Cut();
            CurrentScriptChanged();
        }

        public void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            // With only the current text left, UNDO would move it to the redo stack and empty the undo
            // stack.
            if (CurrentScriptTextBox.UnDoStack.Count < 2) return;
            CurrentScriptTextBox.UNDO();
            CurrentScriptChanged();
            UpdateUndoButtons();
        }

        public void toolStripButtonRedo_Click(object sender, EventArgs e)
        {
            CurrentScriptTextBox.REDO();
            CurrentScriptChanged();
            UpdateUndoButtons();
        }

        public void toolStripButtonSearchReplace_Click(object sender, EventArgs e)
        {
            FindReplaceDialog dialog = new FindReplaceDialog(this);
            dialog.Show(ParentForm);
        }

        public void toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            CurrentScriptTextBox.Focus();
            CurrentScriptTextBox.SelectAll();
        }

        /// <summary>
        /// Runs the selected text, or the whole script when nothing is selected, by EvaluationMethod:
        /// Parse: R parses all of it first and runs nothing on a syntax error. Eager: each expression
        /// runs as soon as its lines are complete and the run stops at the first error. RGui: as R's
        /// console, each expression is echoed with "> " and "+ " before its output and the run goes on
        /// after errors. ScriptMode: the text is saved to a temporary .R file and source()d, so only
        /// what the script prints is shown.
        /// </summary>
        public void Execute_Click(object sender, EventArgs e)
        {
            string code = CurrentScriptTextBox.SelectionLength > 0 ? CurrentScriptTextBox.SelectedText : CurrentScriptTextBox.Text;
            code = code.Replace("\r", "");
            switch (EvaluationMethod)
            {
                case EvaluationMethod.Parse:
                    Engine.Evaluate(code, false, true, ROutput);
                    break;
                case EvaluationMethod.Eager:
                    EvaluateByExpression(code, false, true);
                    break;
                case EvaluationMethod.RGui:
                    EvaluateByExpression(code, true, false);
                    break;
                case EvaluationMethod.ScriptMode:
                    string scriptFile = Path.Combine(Path.GetTempPath(), "RWizard" + Guid.NewGuid().ToString("N") + ".R");
                    Helper.WriteToTextFileUTF8(scriptFile, code);
                    Engine.Evaluate("source(" + RWizardEngine.Quote(scriptFile) + ", encoding = \"UTF-8\")", false, true, ROutput);
                    File.Delete(scriptFile);
                    break;
            }
            if (ProgramProperties.AutoUpdateVariables) rDataUC.UpdateDataList();
            rGraphicWindow.UpdateGraphic();
        }

        /// <summary>
        /// Collects lines until R can parse them (or finds a syntax error in them) and runs them, as R's
        /// console reads a pasted script.
        /// </summary>
        private void EvaluateByExpression(string Code, bool ShowCommand, bool StopOnError)
        {
            string expression = "";
            foreach (string line in Code.Split('\n'))
            {
                expression += line + "\n";
                if (expression.Trim() == "")
                {
                    expression = "";
                    continue;
                }
                if (IsIncomplete(expression)) continue;
                bool failed = EvaluateExpression(expression, ShowCommand);
                expression = "";
                if (StopOnError && failed) return;
            }
            if (expression != "") EvaluateExpression(expression, ShowCommand);
        }

        /// <summary>
        /// Runs one expression. In RGui mode (ShowCommand) the errors and warnings it writes to R's
        /// ErrorFile.txt are shown by the main form's file watcher before the next expression runs
        /// and writes the file again, so that each message follows its own expression's output.
        /// </summary>
        private bool EvaluateExpression(string Expression, bool ShowCommand)
        {
            string errorFile = ProgramProperties.AppDataPath + "/ErrorFile.txt";
            DateTime written = File.GetLastWriteTime(errorFile);
            int shown = ROutput.ErrorMessagesShown;
            bool failed = Engine.Evaluate(Expression, ShowCommand, true, ROutput);
            if (ShowCommand && RConsole.ConsoleOutputEnabled && File.GetLastWriteTime(errorFile) != written)
            {
                // The watcher's thread shows the file through Invoke, which needs this thread's messages.
                Stopwatch waiting = Stopwatch.StartNew();
                while (ROutput.ErrorMessagesShown == shown && waiting.ElapsedMilliseconds < 2000)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
            }
            return failed;
        }

        /// <summary>
        /// True when R needs more lines to complete the code: the input, or a string in it, ends too
        /// early. R's own (possibly translated) message tells it.
        /// </summary>
        private bool IsIncomplete(string Code)
        {
            string text = "\"" + Code.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
            return Engine.EvaluateIntern("tryCatch(is.null(parse(text = " + text + ")), error = function(e) grepl(gettext('unexpected end of input', domain = 'R'), conditionMessage(e), fixed = TRUE) || grepl('INCOMPLETE_STRING', conditionMessage(e), fixed = TRUE))")[0] == "TRUE";
        }

        public void toolStripButtonShowHideParseTree_Click(object sender, EventArgs e)
        {
            splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
            if (!splitContainer2.Panel2Collapsed) UpdateFunctionTree();
        }

        private void timerFunctionTree_Tick(object sender, EventArgs e)
        {
            if (FnTreeNeedsUpdate && !splitContainer2.Panel2Collapsed) UpdateFunctionTree();
        }

        /// <summary>
        /// Fills the tree with the notable lines of the current script; a line inside the range of an
        /// earlier one (a function body, a loop, an if/else) becomes its child.
        /// </summary>
        public void UpdateFunctionTree()
        {
            FnTreeNeedsUpdate = false;
            treeViewFunctions.BeginUpdate();
            treeViewFunctions.Nodes.Clear();
            Stack<TreeNode> parents = new Stack<TreeNode>();
            foreach (ScriptLine line in GetScriptLines(CurrentScriptTextBox.Text.Split('\n')))
            {
                while (parents.Count > 0 && ((ScriptLine)parents.Peek().Tag).LineNumberEnd < line.LineNumber) parents.Pop();
                TreeNode node = new TreeNode(line.ToString());
                node.Tag = line;
                if (parents.Count == 0)
                {
                    treeViewFunctions.Nodes.Add(node);
                }
                else
                {
                    parents.Peek().Nodes.Add(node);
                }
                if (line.LineNumberEnd != -1) parents.Push(node);
            }
            treeViewFunctions.ExpandAll();
            treeViewFunctions.EndUpdate();
        }

        /// <summary>
        /// Selects the clicked line in the script.
        /// </summary>
        private void treeViewFunctions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ScriptLine line = (ScriptLine)e.Node.Tag;
            string[] lines = CurrentScriptTextBox.Text.Split('\n');
            // The script may have become shorter since the tree was built.
            if (line.LineNumber > lines.Length) return;
            int start = 0;
            for (int n = 0; n < line.LineNumber - 1; n++) start += lines[n].Length + 1;
            CurrentScriptTextBox.Focus();
            CurrentScriptTextBox.Select(start, lines[line.LineNumber - 1].Length);
            CurrentScriptTextBox.ScrollToCaret();
        }

        /// <summary>
        /// The notable lines of a script, numbered from 1: library() calls, function definitions,
        /// assignments, loops and ifs. A definition, loop or if that spans lines gets LineNumberEnd; an
        /// if with an else gets the line of its first else as LineTextElse.
        /// </summary>
        private static List<ScriptLine> GetScriptLines(string[] Lines)
        {
            List<ScriptLine> result = new List<ScriptLine>();
            for (int n = 0; n < Lines.Length; n++)
            {
                string code = CodeOf(Lines[n]);
                ScriptLineType type;
                string elseText = null;
                int end = n;
                int endColumn;
                if (LibraryLine.IsMatch(code))
                {
                    type = ScriptLineType.Library;
                }
                else if (FunctionLine.IsMatch(code))
                {
                    type = ScriptLineType.Function;
                    end = BlockEnd(Lines, n, 0, out endColumn);
                }
                else if (AssignmentLine.IsMatch(code))
                {
                    type = ScriptLineType.Assignment;
                }
                else if (LoopLine.IsMatch(code))
                {
                    type = ScriptLineType.Loop;
                    end = BlockEnd(Lines, n, 0, out endColumn);
                }
                else if (IfLine.IsMatch(code))
                {
                    type = ScriptLineType.IfElse;
                    end = BlockEnd(Lines, n, 0, out endColumn);
                    // Follows the else (and else if) blocks to the end of the whole if.
                    while (true)
                    {
                        Match match = ElseWord.Match(CodeOf(Lines[end]), endColumn);
                        if (!match.Success && end + 1 < Lines.Length)
                        {
                            match = ElseFirst.Match(CodeOf(Lines[end + 1]));
                            if (match.Success) end++;
                        }
                        if (!match.Success) break;
                        if (elseText == null) elseText = Lines[end].Trim();
                        end = BlockEnd(Lines, end, match.Index + 4, out endColumn);
                    }
                }
                else
                {
                    continue;
                }
                ScriptLine line = new ScriptLine(n + 1, Lines[n].Trim(), elseText, type);
                if (end > n) line.LineNumberEnd = end + 1;
                result.Add(line);
            }
            return result;
        }

        /// <summary>
        /// The line where the block that starts at Column of line Start ends: the line of the brace that
        /// closes its first "{", or, when no brace opens it, the line where its parentheses are closed
        /// and the next line does not start with "{". EndColumn is the column after the block.
        /// </summary>
        private static int BlockEnd(string[] Lines, int Start, int Column, out int EndColumn)
        {
            int braces = 0;
            int parentheses = 0;
            bool opened = false;
            for (int n = Start; n < Lines.Length; n++)
            {
                string code = CodeOf(Lines[n]);
                for (int c = n == Start ? Column : 0; c < code.Length; c++)
                {
                    switch (code[c])
                    {
                        case '(': parentheses++; break;
                        case ')': parentheses--; break;
                        case '{': braces++; opened = true; break;
                        case '}':
                            braces--;
                            if (opened && braces == 0)
                            {
                                EndColumn = c + 1;
                                return n;
                            }
                            break;
                    }
                }
                if (!opened && parentheses <= 0 && (n + 1 == Lines.Length || !CodeOf(Lines[n + 1]).TrimStart().StartsWith("{")))
                {
                    EndColumn = n == Start ? Column : 0;
                    return n;
                }
            }
            EndColumn = 0;
            return Lines.Length - 1;
        }

        /// <summary>
        /// The line with the insides of its strings blanked and its comment cut off, so that brackets and
        /// words in them do not count; columns stay where they were.
        /// </summary>
        private static string CodeOf(string Line)
        {
            StringBuilder code = new StringBuilder();
            char quote = '\0';
            for (int c = 0; c < Line.Length; c++)
            {
                char character = Line[c];
                if (quote == '\0')
                {
                    if (character == '#') break;
                    if (character == '"' || character == '\'' || character == '`') quote = character;
                    code.Append(character);
                }
                else if (character == '\\')
                {
                    code.Append("  ");
                    c++;
                }
                else
                {
                    if (character == quote) quote = '\0';
                    code.Append(quote == '\0' ? character : ' ');
                }
            }
            return code.ToString();
        }
    }
}
