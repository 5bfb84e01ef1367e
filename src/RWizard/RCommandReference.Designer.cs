namespace RWizard
{
    partial class RCommandReference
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFunctions = new System.Windows.Forms.TabPage();
            this.textBoxFunction = new System.Windows.Forms.TextBox();
            this.tabPageContent = new System.Windows.Forms.TabPage();
            this.buttonSearchContent = new System.Windows.Forms.Button();
            this.textBoxContent = new System.Windows.Forms.TextBox();
            this.tabPageTopics = new System.Windows.Forms.TabPage();
            this.listBoxExtensionPackages = new System.Windows.Forms.ListBox();
            this.listBoxRCorePackages = new System.Windows.Forms.ListBox();
            this.panelWeb = new System.Windows.Forms.Panel();
            this.comboBoxSearchSites = new System.Windows.Forms.ComboBox();
            this.buttonWebSearch = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBoxResults = new System.Windows.Forms.ListBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonWidth = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.richTextBoxManual = new RWizard.RichTextBoxLinks();
            this.tabControl1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(261, 20);
            this.labelTitle.Text = "Command reference";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageFunctions);
            this.tabControl1.Controls.Add(this.tabPageContent);
            this.tabControl1.Controls.Add(this.tabPageTopics);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(261, 160);
            // 
            // tabPageFunctions
            // 
            this.tabPageFunctions.Controls.Add(this.textBoxFunction);
            this.tabPageFunctions.Name = "tabPageFunctions";
            this.tabPageFunctions.Text = "Functions";
            // 
            // textBoxFunction
            // 
            this.textBoxFunction.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxFunction.Name = "textBoxFunction";
            this.textBoxFunction.TextChanged += new System.EventHandler(this.textBoxFunction_TextChanged);
            // 
            // tabPageContent
            // 
            this.tabPageContent.Controls.Add(this.buttonSearchContent);
            this.tabPageContent.Controls.Add(this.textBoxContent);
            this.tabPageContent.Name = "tabPageContent";
            this.tabPageContent.Text = "Contents";
            // 
            // buttonSearchContent
            // 
            this.buttonSearchContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSearchContent.Name = "buttonSearchContent";
            this.buttonSearchContent.Text = "Search";
            this.buttonSearchContent.Click += new System.EventHandler(this.buttonSearchContent_Click);
            // 
            // textBoxContent
            // 
            this.textBoxContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxContent.Name = "textBoxContent";
            // 
            // tabPageTopics
            // 
            this.tabPageTopics.Controls.Add(this.listBoxExtensionPackages);
            this.tabPageTopics.Controls.Add(this.listBoxRCorePackages);
            this.tabPageTopics.Name = "tabPageTopics";
            this.tabPageTopics.Text = "Topics";
            // 
            // listBoxExtensionPackages
            // 
            this.listBoxExtensionPackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxExtensionPackages.Name = "listBoxExtensionPackages";
            this.listBoxExtensionPackages.SelectedIndexChanged += new System.EventHandler(this.listBoxPackages_SelectedIndexChanged);
            // 
            // listBoxRCorePackages
            // 
            this.listBoxRCorePackages.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBoxRCorePackages.Name = "listBoxRCorePackages";
            this.listBoxRCorePackages.Size = new System.Drawing.Size(120, 120);
            this.listBoxRCorePackages.SelectedIndexChanged += new System.EventHandler(this.listBoxPackages_SelectedIndexChanged);
            // 
            // panelWeb
            // 
            this.panelWeb.Controls.Add(this.comboBoxSearchSites);
            this.panelWeb.Controls.Add(this.buttonWebSearch);
            this.panelWeb.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWeb.Name = "panelWeb";
            this.panelWeb.Size = new System.Drawing.Size(261, 24);
            // 
            // comboBoxSearchSites
            // 
            this.comboBoxSearchSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSearchSites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSearchSites.Name = "comboBoxSearchSites";
            // 
            // buttonWebSearch
            // 
            this.buttonWebSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonWebSearch.Name = "buttonWebSearch";
            this.buttonWebSearch.Text = "Web search";
            this.buttonWebSearch.Click += new System.EventHandler(this.buttonWebSearch_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.listBoxResults);
            this.splitContainer1.Panel1.Controls.Add(this.panelButtons);
            this.splitContainer1.Panel2.Controls.Add(this.richTextBoxManual);
            // 
            // listBoxResults
            // 
            this.listBoxResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxResults.Name = "listBoxResults";
            this.listBoxResults.SelectedIndexChanged += new System.EventHandler(this.listBoxResults_SelectedIndexChanged);
            this.listBoxResults.DoubleClick += new System.EventHandler(this.listBoxResults_DoubleClick);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonWidth);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonOpen);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(261, 26);
            // 
            // buttonWidth
            // 
            this.buttonWidth.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonWidth.Name = "buttonWidth";
            this.buttonWidth.Size = new System.Drawing.Size(30, 26);
            this.buttonWidth.Text = "<>";
            this.buttonWidth.Click += new System.EventHandler(this.buttonWidth_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.listBoxResults_DoubleClick);
            // 
            // richTextBoxManual
            // 
            this.richTextBoxManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxManual.Name = "richTextBoxManual";
            this.richTextBoxManual.ReadOnly = true;
            this.richTextBoxManual.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBoxManual_MouseClick);
            // 
            // RCommandReference
            // 
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelWeb);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelTitle);
            this.Name = "RCommandReference";
            this.Size = new System.Drawing.Size(261, 500);
            this.tabControl1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFunctions;
        public System.Windows.Forms.TextBox textBoxFunction;
        private System.Windows.Forms.TabPage tabPageContent;
        private System.Windows.Forms.Button buttonSearchContent;
        public System.Windows.Forms.TextBox textBoxContent;
        private System.Windows.Forms.TabPage tabPageTopics;
        public System.Windows.Forms.ListBox listBoxExtensionPackages;
        public System.Windows.Forms.ListBox listBoxRCorePackages;
        private System.Windows.Forms.Panel panelWeb;
        private System.Windows.Forms.ComboBox comboBoxSearchSites;
        private System.Windows.Forms.Button buttonWebSearch;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.ListBox listBoxResults;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonWidth;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOpen;
        public RWizard.RichTextBoxLinks richTextBoxManual;
    }
}
