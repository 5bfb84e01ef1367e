namespace RWizard
{
    partial class GraphMenu2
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
            this.listBoxEntries = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxEntries
            // 
            this.listBoxEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxEntries.Name = "listBoxEntries";
            this.listBoxEntries.TabIndex = 0;
            // 
            // GraphMenu2
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.listBoxEntries);
            this.Name = "GraphMenu2";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ListBox listBoxEntries;
    }
}
