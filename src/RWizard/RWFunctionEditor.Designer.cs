namespace RWizard
{
    partial class RWFunctionEditor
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.comboBoxVariants = new System.Windows.Forms.ComboBox();
            this.comboBoxData = new System.Windows.Forms.ComboBox();
            this.labelFilter = new System.Windows.Forms.Label();
            this.dataGridViewArguments = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewData = new System.Windows.Forms.DataGridView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSelectValue = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.btAccept = new System.Windows.Forms.Button();
            this.btcancel = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.comboBoxVariants);
            this.panelTop.Controls.Add(this.comboBoxData);
            this.panelTop.Controls.Add(this.labelFilter);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(784, 40);
            // 
            // comboBoxVariants
            // 
            this.comboBoxVariants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVariants.Location = new System.Drawing.Point(12, 10);
            this.comboBoxVariants.Name = "comboBoxVariants";
            this.comboBoxVariants.Size = new System.Drawing.Size(400, 21);
            this.comboBoxVariants.TabIndex = 0;
            this.comboBoxVariants.SelectedIndexChanged += new System.EventHandler(this.comboBoxVariants_SelectedIndexChanged);
            // 
            // comboBoxData
            // 
            this.comboBoxData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxData.Location = new System.Drawing.Point(424, 10);
            this.comboBoxData.Name = "comboBoxData";
            this.comboBoxData.Size = new System.Drawing.Size(160, 21);
            this.comboBoxData.TabIndex = 1;
            this.comboBoxData.SelectedIndexChanged += new System.EventHandler(this.comboBoxData_SelectedIndexChanged);
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(596, 13);
            this.labelFilter.Name = "labelFilter";
            // 
            // dataGridViewArguments
            // 
            this.dataGridViewArguments.AllowUserToAddRows = false;
            this.dataGridViewArguments.AllowUserToDeleteRows = false;
            this.dataGridViewArguments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnValue,
            this.ColumnDefault,
            this.ColumnDescription});
            this.dataGridViewArguments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewArguments.Name = "dataGridViewArguments";
            this.dataGridViewArguments.TabIndex = 2;
            this.dataGridViewArguments.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewArguments_CellValueChanged);
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Argument";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnValue
            // 
            this.ColumnValue.HeaderText = "Value";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Width = 200;
            // 
            // ColumnDefault
            // 
            this.ColumnDefault.HeaderText = "Default";
            this.ColumnDefault.Name = "ColumnDefault";
            this.ColumnDefault.ReadOnly = true;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            // 
            // dataGridViewData
            // 
            this.dataGridViewData.AllowUserToAddRows = false;
            this.dataGridViewData.AllowUserToDeleteRows = false;
            this.dataGridViewData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridViewData.Name = "dataGridViewData";
            this.dataGridViewData.ReadOnly = true;
            this.dataGridViewData.Size = new System.Drawing.Size(784, 200);
            this.dataGridViewData.TabIndex = 3;
            this.dataGridViewData.Visible = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSelectValue);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.btAccept);
            this.panelButtons.Controls.Add(this.btcancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(784, 44);
            // 
            // buttonSelectValue
            // 
            this.buttonSelectValue.Location = new System.Drawing.Point(12, 8);
            this.buttonSelectValue.Name = "buttonSelectValue";
            this.buttonSelectValue.Size = new System.Drawing.Size(100, 28);
            this.buttonSelectValue.TabIndex = 4;
            this.buttonSelectValue.Text = "Select value...";
            this.buttonSelectValue.UseVisualStyleBackColor = true;
            this.buttonSelectValue.Click += new System.EventHandler(this.buttonSelectValue_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(124, 8);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(64, 28);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // btAccept
            // 
            this.btAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAccept.Location = new System.Drawing.Point(632, 8);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(64, 28);
            this.btAccept.TabIndex = 6;
            this.btAccept.Text = "OK";
            this.btAccept.UseVisualStyleBackColor = true;
            this.btAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btcancel.Location = new System.Drawing.Point(708, 8);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(64, 28);
            this.btcancel.TabIndex = 7;
            this.btcancel.Text = "Cancel";
            this.btcancel.UseVisualStyleBackColor = true;
            // 
            // RWFunctionEditor
            // 
            this.CancelButton = this.btcancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dataGridViewArguments);
            this.Controls.Add(this.dataGridViewData);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelTop);
            this.Name = "RWFunctionEditor";
            this.Text = "Function editor";
            this.Load += new System.EventHandler(this.RWFunctionEditor_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        public System.Windows.Forms.ComboBox comboBoxVariants;
        public System.Windows.Forms.ComboBox comboBoxData;
        public System.Windows.Forms.Label labelFilter;
        public System.Windows.Forms.DataGridView dataGridViewArguments;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        public System.Windows.Forms.DataGridView dataGridViewData;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonSelectValue;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Button btcancel;
    }
}
