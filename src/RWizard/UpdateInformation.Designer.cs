namespace RWizard
{
    partial class UpdateInformation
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
            this.labelUpdates = new System.Windows.Forms.Label();
            this.textBoxUpdates = new System.Windows.Forms.TextBox();
            this.labelNewApplications = new System.Windows.Forms.Label();
            this.textBoxNewApplications = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUpdates
            // 
            this.labelUpdates.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelUpdates.Name = "labelUpdates";
            this.labelUpdates.Size = new System.Drawing.Size(434, 20);
            this.labelUpdates.Text = "Available updates:";
            // 
            // textBoxUpdates
            // 
            this.textBoxUpdates.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxUpdates.Multiline = true;
            this.textBoxUpdates.Name = "textBoxUpdates";
            this.textBoxUpdates.ReadOnly = true;
            this.textBoxUpdates.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUpdates.Size = new System.Drawing.Size(434, 150);
            // 
            // labelNewApplications
            // 
            this.labelNewApplications.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNewApplications.Name = "labelNewApplications";
            this.labelNewApplications.Size = new System.Drawing.Size(434, 20);
            this.labelNewApplications.Text = "New applications:";
            // 
            // textBoxNewApplications
            // 
            this.textBoxNewApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNewApplications.Multiline = true;
            this.textBoxNewApplications.Name = "textBoxNewApplications";
            this.textBoxNewApplications.ReadOnly = true;
            this.textBoxNewApplications.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(434, 30);
            this.buttonOK.Text = "OK";
            // 
            // UpdateInformation
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 400);
            this.Controls.Add(this.textBoxNewApplications);
            this.Controls.Add(this.labelNewApplications);
            this.Controls.Add(this.textBoxUpdates);
            this.Controls.Add(this.labelUpdates);
            this.Controls.Add(this.buttonOK);
            this.Name = "UpdateInformation";
            this.Text = "Updates and new applications";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUpdates;
        public System.Windows.Forms.TextBox textBoxUpdates;
        private System.Windows.Forms.Label labelNewApplications;
        public System.Windows.Forms.TextBox textBoxNewApplications;
        private System.Windows.Forms.Button buttonOK;
    }
}
