using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The script editor pane.
    /// </summary>
    public class RScripts : UserControl
    {
        public RWizardMainForm MainForm = null;
        public RWizardEngine Engine = null;
        public ROutput ROutput = null;
        public RDataUserControl rDataUC = null;
        public RCommandReference RCommandReference = null;
        public RGraphicWindow rGraphicWindow = null;
        public ToolStripComboBox toolStripComboBoxEvalMethod = new ToolStripComboBox();
        public ToolStripButton toolStripButtonUndo = new ToolStripButton();
        public SplitContainer splitContainer2 = new SplitContainer();
        public SyntaxRichTextBox CurrentScriptTextBox = null;
        public List<SyntaxRichTextBox> ScriptTextBoxes = new List<SyntaxRichTextBox>();
        public bool FnTreeNeedsUpdate = false;
        public EvaluationMethod EvaluationMethod = EvaluationMethod.Parse;

        public void AddNewScript() { throw new NotImplementedException(); }
        public void AddNewScript(string Text, string Name, string Path) { throw new NotImplementedException(); }
        public void CurrentScriptChanged() { throw new NotImplementedException(); }
        public void LoadScriptClicked() { throw new NotImplementedException(); }
        public void SaveScriptClicked() { throw new NotImplementedException(); }
        public void SaveScriptAsClicked() { throw new NotImplementedException(); }
        public void SetFont(int Size) { throw new NotImplementedException(); }
        public void Copy_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void Paste_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void Cut_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void Execute_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void toolStripButtonUndo_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void toolStripButtonRedo_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void toolStripButtonSearchReplace_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void toolStripButtonSelectAll_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void toolStripButtonShowHideParseTree_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
