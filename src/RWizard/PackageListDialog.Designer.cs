namespace RWizard
{
    partial class PackageListDialog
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
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.listViewPackages = new System.Windows.Forms.ListView();
            this.columnHeaderPackage = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRequiredBy = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btAccept = new System.Windows.Forms.Button();
            this.btcancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.TabIndex = 0;
            this.textBoxFilter.TextChanged += new System.EventHandler(this.textBoxFilter_TextChanged);
            // 
            // listViewPackages
            // 
            this.listViewPackages.CheckBoxes = true;
            this.listViewPackages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPackage,
            this.columnHeaderRequiredBy});
            this.listViewPackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPackages.Name = "listViewPackages";
            this.listViewPackages.TabIndex = 1;
            this.listViewPackages.View = System.Windows.Forms.View.Details;
            this.listViewPackages.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewPackages_ItemChecked);
            // 
            // columnHeaderPackage
            // 
            this.columnHeaderPackage.Text = "Package";
            this.columnHeaderPackage.Width = 200;
            // 
            // columnHeaderRequiredBy
            // 
            this.columnHeaderRequiredBy.Text = "Required by";
            this.columnHeaderRequiredBy.Width = 250;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btAccept);
            this.panel1.Controls.Add(this.btcancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 40);
            this.panel1.TabIndex = 2;
            // 
            // btAccept
            // 
            this.btAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAccept.Location = new System.Drawing.Point(316, 8);
            this.btAccept.Name = "btAccept";
            this.btAccept.TabIndex = 0;
            this.btAccept.Text = "Accept";
            // 
            // btcancel
            // 
            this.btcancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btcancel.Location = new System.Drawing.Point(400, 8);
            this.btcancel.Name = "btcancel";
            this.btcancel.TabIndex = 1;
            this.btcancel.Text = "Cancel";
            // 
            // PackageListDialog
            // 
            this.AcceptButton = this.btAccept;
            this.CancelButton = this.btcancel;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.listViewPackages);
            this.Controls.Add(this.textBoxFilter);
            this.Controls.Add(this.panel1);
            this.Name = "PackageListDialog";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox textBoxFilter;
        public System.Windows.Forms.ListView listViewPackages;
        private System.Windows.Forms.ColumnHeader columnHeaderPackage;
        private System.Windows.Forms.ColumnHeader columnHeaderRequiredBy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Button btcancel;
    }
}
