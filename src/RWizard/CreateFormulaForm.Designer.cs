namespace RWizard
{
    partial class CreateFormulaForm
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
            this.comboBoxResponse = new System.Windows.Forms.ComboBox();
            this.checkedListBoxTerms = new System.Windows.Forms.CheckedListBox();
            this.comboBoxOperator = new System.Windows.Forms.ComboBox();
            this.btAccept = new System.Windows.Forms.Button();
            this.btcancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxResponse
            // 
            this.comboBoxResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResponse.Location = new System.Drawing.Point(12, 12);
            this.comboBoxResponse.Name = "comboBoxResponse";
            this.comboBoxResponse.Size = new System.Drawing.Size(200, 21);
            this.comboBoxResponse.TabIndex = 0;
            // 
            // checkedListBoxTerms
            // 
            this.checkedListBoxTerms.CheckOnClick = true;
            this.checkedListBoxTerms.Location = new System.Drawing.Point(12, 44);
            this.checkedListBoxTerms.Name = "checkedListBoxTerms";
            this.checkedListBoxTerms.Size = new System.Drawing.Size(200, 214);
            this.checkedListBoxTerms.TabIndex = 1;
            // 
            // comboBoxOperator
            // 
            this.comboBoxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperator.Items.AddRange(new object[] {
            "+",
            "*"});
            this.comboBoxOperator.Location = new System.Drawing.Point(224, 44);
            this.comboBoxOperator.Name = "comboBoxOperator";
            this.comboBoxOperator.Size = new System.Drawing.Size(48, 21);
            this.comboBoxOperator.TabIndex = 2;
            // 
            // btAccept
            // 
            this.btAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAccept.Location = new System.Drawing.Point(132, 270);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(64, 28);
            this.btAccept.TabIndex = 3;
            this.btAccept.Text = "Accept";
            this.btAccept.UseVisualStyleBackColor = true;
            // 
            // btcancel
            // 
            this.btcancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btcancel.Location = new System.Drawing.Point(208, 270);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(64, 28);
            this.btcancel.TabIndex = 4;
            this.btcancel.Text = "Cancel";
            this.btcancel.UseVisualStyleBackColor = true;
            // 
            // CreateFormulaForm
            // 
            this.AcceptButton = this.btAccept;
            this.CancelButton = this.btcancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 310);
            this.Controls.Add(this.comboBoxResponse);
            this.Controls.Add(this.checkedListBoxTerms);
            this.Controls.Add(this.comboBoxOperator);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.btcancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreateFormulaForm";
            this.Text = "Create formula";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox comboBoxResponse;
        public System.Windows.Forms.CheckedListBox checkedListBoxTerms;
        public System.Windows.Forms.ComboBox comboBoxOperator;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Button btcancel;
    }
}
