namespace RWizard
{
    partial class SelectValueDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectValueDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonUnSelectAll = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.btcancel = new System.Windows.Forms.Button();
            this.btAccept = new System.Windows.Forms.Button();
            this.checkedListBoxValues = new System.Windows.Forms.CheckedListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBoxSelectedItems = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.comboBoxVectorFormula = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCatenationMethod = new System.Windows.Forms.Panel();
            this.buttonCreateFormula = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelCatenationMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonUnSelectAll);
            this.panel1.Controls.Add(this.buttonSelectAll);
            this.panel1.Controls.Add(this.btcancel);
            this.panel1.Controls.Add(this.btAccept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 378);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 72);
            this.panel1.TabIndex = 0;
            // 
            // buttonUnSelectAll
            // 
            this.buttonUnSelectAll.Location = new System.Drawing.Point(233, 40);
            this.buttonUnSelectAll.Name = "buttonUnSelectAll";
            this.buttonUnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonUnSelectAll.TabIndex = 7;
            this.buttonUnSelectAll.Text = "Unselect All";
            this.buttonUnSelectAll.UseVisualStyleBackColor = true;
            this.buttonUnSelectAll.Click += new System.EventHandler(this.buttonUnSelectAll_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(234, 15);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(74, 23);
            this.buttonSelectAll.TabIndex = 6;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.AutoSize = true;
            this.btcancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btcancel.Image = ((System.Drawing.Image)(resources.GetObject("btcancel.Image")));
            this.btcancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btcancel.Location = new System.Drawing.Point(358, 4);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(64, 56);
            this.btcancel.TabIndex = 5;
            this.btcancel.Text = "Cancel";
            this.btcancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btcancel.UseVisualStyleBackColor = true;
            // 
            // btAccept
            // 
            this.btAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAccept.AutoSize = true;
            this.btAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAccept.Image = ((System.Drawing.Image)(resources.GetObject("btAccept.Image")));
            this.btAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAccept.Location = new System.Drawing.Point(428, 4);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(64, 56);
            this.btAccept.TabIndex = 4;
            this.btAccept.Text = "Accept";
            this.btAccept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAccept.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxValues
            // 
            this.checkedListBoxValues.CheckOnClick = true;
            this.checkedListBoxValues.FormattingEnabled = true;
            this.checkedListBoxValues.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxValues.Name = "checkedListBoxValues";
            this.checkedListBoxValues.Size = new System.Drawing.Size(227, 454);
            this.checkedListBoxValues.TabIndex = 1;
            this.checkedListBoxValues.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxValues_ItemCheck);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(227, 368);
            this.listBox1.TabIndex = 2;
            // 
            // listBoxSelectedItems
            // 
            this.listBoxSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSelectedItems.FormattingEnabled = true;
            this.listBoxSelectedItems.Location = new System.Drawing.Point(3, 16);
            this.listBoxSelectedItems.Name = "listBoxSelectedItems";
            this.listBoxSelectedItems.Size = new System.Drawing.Size(194, 260);
            this.listBoxSelectedItems.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxSelectedItems);
            this.groupBox1.Location = new System.Drawing.Point(235, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 279);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected values";
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(442, 145);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(51, 35);
            this.buttonDown.TabIndex = 8;
            this.buttonDown.Text = "Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(441, 104);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(52, 35);
            this.buttonUp.TabIndex = 7;
            this.buttonUp.Text = "Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // comboBoxVectorFormula
            // 
            this.comboBoxVectorFormula.FormattingEnabled = true;
            this.comboBoxVectorFormula.Items.AddRange(new object[] {
            "Vector",
            "Formula"});
            this.comboBoxVectorFormula.Location = new System.Drawing.Point(3, 28);
            this.comboBoxVectorFormula.Name = "comboBoxVectorFormula";
            this.comboBoxVectorFormula.Size = new System.Drawing.Size(194, 21);
            this.comboBoxVectorFormula.TabIndex = 9;
            this.comboBoxVectorFormula.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Catenation method:";
            // 
            // panelCatenationMethod
            // 
            this.panelCatenationMethod.Controls.Add(this.buttonCreateFormula);
            this.panelCatenationMethod.Controls.Add(this.label1);
            this.panelCatenationMethod.Controls.Add(this.comboBoxVectorFormula);
            this.panelCatenationMethod.Location = new System.Drawing.Point(238, 290);
            this.panelCatenationMethod.Name = "panelCatenationMethod";
            this.panelCatenationMethod.Size = new System.Drawing.Size(266, 78);
            this.panelCatenationMethod.TabIndex = 11;
            this.panelCatenationMethod.Visible = false;
            // 
            // buttonCreateFormula
            // 
            this.buttonCreateFormula.Location = new System.Drawing.Point(204, 21);
            this.buttonCreateFormula.Name = "buttonCreateFormula";
            this.buttonCreateFormula.Size = new System.Drawing.Size(52, 35);
            this.buttonCreateFormula.TabIndex = 12;
            this.buttonCreateFormula.Text = "Create formula";
            this.buttonCreateFormula.UseVisualStyleBackColor = true;
            this.buttonCreateFormula.Click += new System.EventHandler(this.buttonCreateFormula_Click);
            // 
            // SelectValueDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 450);
            this.Controls.Add(this.panelCatenationMethod);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.checkedListBoxValues);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectValueDialog";
            this.Text = "Select values dialog";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelCatenationMethod.ResumeLayout(false);
            this.panelCatenationMethod.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btAccept;
        public System.Windows.Forms.CheckedListBox checkedListBoxValues;
        public System.Windows.Forms.ListBox listBox1;
        public System.Windows.Forms.ListBox listBoxSelectedItems;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel panelCatenationMethod;
        private System.Windows.Forms.Button buttonCreateFormula;
        private System.Windows.Forms.Button buttonUnSelectAll;
        private System.Windows.Forms.Button buttonSelectAll;
        public System.Windows.Forms.ComboBox comboBoxVectorFormula;
    }
}
