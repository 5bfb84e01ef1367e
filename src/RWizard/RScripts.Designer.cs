namespace RWizard
{
    partial class RScripts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonExecute = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxEvalMethod = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchReplace = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowHideParseTree = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControlScripts = new System.Windows.Forms.TabControl();
            this.treeViewFunctions = new System.Windows.Forms.TreeView();
            this.timerFunctionTree = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonExecute,
            this.toolStripComboBoxEvalMethod,
            this.toolStripButtonCut,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripButtonSearchReplace,
            this.toolStripButtonSelectAll,
            this.toolStripButtonShowHideParseTree});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonExecute
            // 
            this.toolStripButtonExecute.Name = "toolStripButtonExecute";
            this.toolStripButtonExecute.Text = "Run";
            this.toolStripButtonExecute.ToolTipText = "Run the selected text, or the whole script";
            this.toolStripButtonExecute.Click += new System.EventHandler(this.Execute_Click);
            // 
            // toolStripComboBoxEvalMethod
            // 
            this.toolStripComboBoxEvalMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxEvalMethod.Items.AddRange(new object[] {
            "Parse",
            "Eager",
            "RGui",
            "ScriptMode"});
            this.toolStripComboBoxEvalMethod.Name = "toolStripComboBoxEvalMethod";
            this.toolStripComboBoxEvalMethod.ToolTipText = "Evaluation method";
            // 
            // toolStripButtonCut
            // 
            this.toolStripButtonCut.Name = "toolStripButtonCut";
            this.toolStripButtonCut.Text = "Cut";
            this.toolStripButtonCut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Text = "Copy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Text = "Paste";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.Enabled = false;
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Text = "Undo";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
            // 
            // toolStripButtonRedo
            // 
            this.toolStripButtonRedo.Enabled = false;
            this.toolStripButtonRedo.Name = "toolStripButtonRedo";
            this.toolStripButtonRedo.Text = "Redo";
            this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);
            // 
            // toolStripButtonSearchReplace
            // 
            this.toolStripButtonSearchReplace.Name = "toolStripButtonSearchReplace";
            this.toolStripButtonSearchReplace.Text = "Find/Replace";
            this.toolStripButtonSearchReplace.Click += new System.EventHandler(this.toolStripButtonSearchReplace_Click);
            // 
            // toolStripButtonSelectAll
            // 
            this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
            this.toolStripButtonSelectAll.Text = "Select all";
            this.toolStripButtonSelectAll.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            // 
            // toolStripButtonShowHideParseTree
            // 
            this.toolStripButtonShowHideParseTree.Name = "toolStripButtonShowHideParseTree";
            this.toolStripButtonShowHideParseTree.Text = "Function tree";
            this.toolStripButtonShowHideParseTree.Click += new System.EventHandler(this.toolStripButtonShowHideParseTree_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControlScripts);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeViewFunctions);
            this.splitContainer2.Size = new System.Drawing.Size(669, 356);
            this.splitContainer2.SplitterDistance = 480;
            this.splitContainer2.TabIndex = 1;
            // 
            // tabControlScripts
            // 
            this.tabControlScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlScripts.Name = "tabControlScripts";
            this.tabControlScripts.TabIndex = 0;
            this.tabControlScripts.SelectedIndexChanged += new System.EventHandler(this.tabControlScripts_SelectedIndexChanged);
            // 
            // treeViewFunctions
            // 
            this.treeViewFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFunctions.Name = "treeViewFunctions";
            this.treeViewFunctions.TabIndex = 0;
            this.treeViewFunctions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFunctions_AfterSelect);
            // 
            // timerFunctionTree
            // 
            this.timerFunctionTree.Enabled = true;
            this.timerFunctionTree.Interval = 1000;
            this.timerFunctionTree.Tick += new System.EventHandler(this.timerFunctionTree_Tick);
            // 
            // RScripts
            // 
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "RScripts";
            this.Size = new System.Drawing.Size(669, 381);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExecute;
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxEvalMethod;
        private System.Windows.Forms.ToolStripButton toolStripButtonCut;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        public System.Windows.Forms.ToolStripButton toolStripButtonUndo;
        public System.Windows.Forms.ToolStripButton toolStripButtonRedo;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchReplace;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowHideParseTree;
        public System.Windows.Forms.SplitContainer splitContainer2;
        public System.Windows.Forms.TabControl tabControlScripts;
        public System.Windows.Forms.TreeView treeViewFunctions;
        private System.Windows.Forms.Timer timerFunctionTree;
    }
}
