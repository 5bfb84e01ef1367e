namespace RWizard
{
    partial class UninstallApp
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
            this.listBoxApplications = new System.Windows.Forms.ListBox();
            this.buttonUninstall = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxApplications
            // 
            this.listBoxApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxApplications.Name = "listBoxApplications";
            this.listBoxApplications.TabIndex = 0;
            // 
            // buttonUninstall
            // 
            this.buttonUninstall.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonUninstall.Name = "buttonUninstall";
            this.buttonUninstall.Size = new System.Drawing.Size(284, 30);
            this.buttonUninstall.TabIndex = 1;
            this.buttonUninstall.Text = "Uninstall";
            this.buttonUninstall.Click += new System.EventHandler(this.buttonUninstall_Click);
            // 
            // UninstallApp
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.listBoxApplications);
            this.Controls.Add(this.buttonUninstall);
            this.Name = "UninstallApp";
            this.Text = "Uninstall application";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ListBox listBoxApplications;
        public System.Windows.Forms.Button buttonUninstall;
    }
}
