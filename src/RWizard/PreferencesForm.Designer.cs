namespace RWizard
{
    partial class PreferencesForm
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
            this.buttonDataPath = new System.Windows.Forms.Button();
            this.labelDataPath = new System.Windows.Forms.Label();
            this.buttonPackageManualsBaseFolder = new System.Windows.Forms.Button();
            this.labelPackageManualsBaseFolder = new System.Windows.Forms.Label();
            this.buttonRVersion = new System.Windows.Forms.Button();
            this.labelRVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownDataLimit = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownDataLimitColumns = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxEvalMethodPro = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDecimalSeparator = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxManualExtensions = new System.Windows.Forms.ComboBox();
            this.checkBoxCheckUpdates = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckApps = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoUpdateVars = new System.Windows.Forms.CheckBox();
            this.checkBoxExternGraphicWindow = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLabels = new System.Windows.Forms.CheckBox();
            this.radioButtonMirrorAutoSelect = new System.Windows.Forms.RadioButton();
            this.radioButtonMirrorURL = new System.Windows.Forms.RadioButton();
            this.textBoxRepositary = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataLimitColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDataPath
            // 
            this.buttonDataPath.Location = new System.Drawing.Point(12, 12);
            this.buttonDataPath.Name = "buttonDataPath";
            this.buttonDataPath.Size = new System.Drawing.Size(150, 23);
            this.buttonDataPath.Text = "Data folder...";
            this.buttonDataPath.Click += new System.EventHandler(this.buttonDataPath_Click);
            // 
            // labelDataPath
            // 
            this.labelDataPath.Location = new System.Drawing.Point(170, 17);
            this.labelDataPath.Name = "labelDataPath";
            this.labelDataPath.Size = new System.Drawing.Size(340, 13);
            // 
            // buttonPackageManualsBaseFolder
            // 
            this.buttonPackageManualsBaseFolder.Location = new System.Drawing.Point(12, 41);
            this.buttonPackageManualsBaseFolder.Name = "buttonPackageManualsBaseFolder";
            this.buttonPackageManualsBaseFolder.Size = new System.Drawing.Size(150, 23);
            this.buttonPackageManualsBaseFolder.Text = "Manuals base folder...";
            this.buttonPackageManualsBaseFolder.Click += new System.EventHandler(this.buttonPackageManualsBaseFolder_Click);
            // 
            // labelPackageManualsBaseFolder
            // 
            this.labelPackageManualsBaseFolder.Location = new System.Drawing.Point(170, 46);
            this.labelPackageManualsBaseFolder.Name = "labelPackageManualsBaseFolder";
            this.labelPackageManualsBaseFolder.Size = new System.Drawing.Size(340, 13);
            // 
            // buttonRVersion
            // 
            this.buttonRVersion.Location = new System.Drawing.Point(12, 70);
            this.buttonRVersion.Name = "buttonRVersion";
            this.buttonRVersion.Size = new System.Drawing.Size(150, 23);
            this.buttonRVersion.Text = "R home folder...";
            this.buttonRVersion.Click += new System.EventHandler(this.buttonRVersion_Click);
            // 
            // labelRVersion
            // 
            this.labelRVersion.Location = new System.Drawing.Point(170, 75);
            this.labelRVersion.Name = "labelRVersion";
            this.labelRVersion.Size = new System.Drawing.Size(340, 13);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 108);
            this.label1.Name = "label1";
            this.label1.Text = "Font size";
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(170, 105);
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownFontSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 135);
            this.label2.Name = "label2";
            this.label2.Text = "Data limit (rows)";
            // 
            // numericUpDownDataLimit
            // 
            this.numericUpDownDataLimit.Location = new System.Drawing.Point(170, 132);
            this.numericUpDownDataLimit.Name = "numericUpDownDataLimit";
            this.numericUpDownDataLimit.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDataLimit.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 162);
            this.label3.Name = "label3";
            this.label3.Text = "Data limit (columns)";
            // 
            // numericUpDownDataLimitColumns
            // 
            this.numericUpDownDataLimitColumns.Location = new System.Drawing.Point(170, 159);
            this.numericUpDownDataLimitColumns.Name = "numericUpDownDataLimitColumns";
            this.numericUpDownDataLimitColumns.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDataLimitColumns.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 189);
            this.label4.Name = "label4";
            this.label4.Text = "Evaluation method";
            // 
            // comboBoxEvalMethodPro
            // 
            this.comboBoxEvalMethodPro.Location = new System.Drawing.Point(170, 186);
            this.comboBoxEvalMethodPro.Name = "comboBoxEvalMethodPro";
            this.comboBoxEvalMethodPro.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEvalMethodPro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 216);
            this.label5.Name = "label5";
            this.label5.Text = "Decimal separator";
            // 
            // comboBoxDecimalSeparator
            // 
            this.comboBoxDecimalSeparator.Location = new System.Drawing.Point(170, 213);
            this.comboBoxDecimalSeparator.Name = "comboBoxDecimalSeparator";
            this.comboBoxDecimalSeparator.Size = new System.Drawing.Size(60, 20);
            this.comboBoxDecimalSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDecimalSeparator.Items.AddRange(new object[] {
            ".",
            ","});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 243);
            this.label6.Name = "label6";
            this.label6.Text = "Manual extension";
            // 
            // comboBoxManualExtensions
            // 
            this.comboBoxManualExtensions.Location = new System.Drawing.Point(170, 240);
            this.comboBoxManualExtensions.Name = "comboBoxManualExtensions";
            this.comboBoxManualExtensions.Size = new System.Drawing.Size(150, 20);
            this.comboBoxManualExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBoxCheckUpdates
            // 
            this.checkBoxCheckUpdates.AutoSize = true;
            this.checkBoxCheckUpdates.Location = new System.Drawing.Point(12, 271);
            this.checkBoxCheckUpdates.Name = "checkBoxCheckUpdates";
            this.checkBoxCheckUpdates.Text = "Check for new versions at start";
            // 
            // checkBoxCheckApps
            // 
            this.checkBoxCheckApps.AutoSize = true;
            this.checkBoxCheckApps.Location = new System.Drawing.Point(12, 294);
            this.checkBoxCheckApps.Name = "checkBoxCheckApps";
            this.checkBoxCheckApps.Text = "Check for new applications at start";
            // 
            // checkBoxAutoUpdateVars
            // 
            this.checkBoxAutoUpdateVars.AutoSize = true;
            this.checkBoxAutoUpdateVars.Location = new System.Drawing.Point(12, 317);
            this.checkBoxAutoUpdateVars.Name = "checkBoxAutoUpdateVars";
            this.checkBoxAutoUpdateVars.Text = "Update the data pane automatically";
            // 
            // checkBoxExternGraphicWindow
            // 
            this.checkBoxExternGraphicWindow.AutoSize = true;
            this.checkBoxExternGraphicWindow.Location = new System.Drawing.Point(12, 340);
            this.checkBoxExternGraphicWindow.Name = "checkBoxExternGraphicWindow";
            this.checkBoxExternGraphicWindow.Text = "Show graphics in an external window";
            // 
            // checkBoxShowLabels
            // 
            this.checkBoxShowLabels.AutoSize = true;
            this.checkBoxShowLabels.Location = new System.Drawing.Point(12, 363);
            this.checkBoxShowLabels.Name = "checkBoxShowLabels";
            this.checkBoxShowLabels.Text = "Show labels";
            // 
            // radioButtonMirrorAutoSelect
            // 
            this.radioButtonMirrorAutoSelect.AutoSize = true;
            this.radioButtonMirrorAutoSelect.Location = new System.Drawing.Point(12, 392);
            this.radioButtonMirrorAutoSelect.Name = "radioButtonMirrorAutoSelect";
            this.radioButtonMirrorAutoSelect.Text = "Automatic CRAN mirror";
            // 
            // radioButtonMirrorURL
            // 
            this.radioButtonMirrorURL.AutoSize = true;
            this.radioButtonMirrorURL.Location = new System.Drawing.Point(12, 415);
            this.radioButtonMirrorURL.Name = "radioButtonMirrorURL";
            this.radioButtonMirrorURL.Text = "CRAN mirror:";
            // 
            // textBoxRepositary
            // 
            this.textBoxRepositary.Location = new System.Drawing.Point(170, 414);
            this.textBoxRepositary.Name = "textBoxRepositary";
            this.textBoxRepositary.Size = new System.Drawing.Size(340, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(354, 451);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(435, 451);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(522, 486);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxRepositary);
            this.Controls.Add(this.radioButtonMirrorURL);
            this.Controls.Add(this.radioButtonMirrorAutoSelect);
            this.Controls.Add(this.checkBoxShowLabels);
            this.Controls.Add(this.checkBoxExternGraphicWindow);
            this.Controls.Add(this.checkBoxAutoUpdateVars);
            this.Controls.Add(this.checkBoxCheckApps);
            this.Controls.Add(this.checkBoxCheckUpdates);
            this.Controls.Add(this.comboBoxManualExtensions);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxDecimalSeparator);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxEvalMethodPro);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownDataLimitColumns);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownDataLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownFontSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelRVersion);
            this.Controls.Add(this.buttonRVersion);
            this.Controls.Add(this.labelPackageManualsBaseFolder);
            this.Controls.Add(this.buttonPackageManualsBaseFolder);
            this.Controls.Add(this.labelDataPath);
            this.Controls.Add(this.buttonDataPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataLimitColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDataPath;
        public System.Windows.Forms.Label labelDataPath;
        private System.Windows.Forms.Button buttonPackageManualsBaseFolder;
        public System.Windows.Forms.Label labelPackageManualsBaseFolder;
        private System.Windows.Forms.Button buttonRVersion;
        public System.Windows.Forms.Label labelRVersion;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numericUpDownDataLimit;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numericUpDownDataLimitColumns;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox comboBoxEvalMethodPro;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox comboBoxDecimalSeparator;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboBoxManualExtensions;
        public System.Windows.Forms.CheckBox checkBoxCheckUpdates;
        public System.Windows.Forms.CheckBox checkBoxCheckApps;
        public System.Windows.Forms.CheckBox checkBoxAutoUpdateVars;
        public System.Windows.Forms.CheckBox checkBoxExternGraphicWindow;
        public System.Windows.Forms.CheckBox checkBoxShowLabels;
        public System.Windows.Forms.RadioButton radioButtonMirrorAutoSelect;
        public System.Windows.Forms.RadioButton radioButtonMirrorURL;
        public System.Windows.Forms.TextBox textBoxRepositary;
        public System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
