using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RWizard
{
    partial class SelectVariableDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectVariableDialog));
            this.btcancel = new System.Windows.Forms.Button();
            this.btAccept = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.checkBoxAllVariables = new System.Windows.Forms.CheckBox();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxSelectedItems = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.AutoSize = true;
            this.btcancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btcancel.Image = ((System.Drawing.Image)(resources.GetObject("btcancel.Image")));
            this.btcancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btcancel.Location = new System.Drawing.Point(370, 323);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(64, 56);
            this.btcancel.TabIndex = 7;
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
            this.btAccept.Location = new System.Drawing.Point(440, 323);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(64, 56);
            this.btAccept.TabIndex = 6;
            this.btAccept.Text = "Accept";
            this.btAccept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAccept.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(12, 28);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(222, 268);
            this.treeView1.TabIndex = 8;
            // 
            // checkBoxAllVariables
            // 
            this.checkBoxAllVariables.AutoSize = true;
            this.checkBoxAllVariables.Location = new System.Drawing.Point(13, 315);
            this.checkBoxAllVariables.Name = "checkBoxAllVariables";
            this.checkBoxAllVariables.Size = new System.Drawing.Size(111, 17);
            this.checkBoxAllVariables.TabIndex = 9;
            this.checkBoxAllVariables.Text = "Show all variables";
            this.checkBoxAllVariables.UseVisualStyleBackColor = true;
            this.checkBoxAllVariables.CheckedChanged += new System.EventHandler(this.checkBoxAllVariables_CheckedChanged);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(458, 152);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(51, 35);
            this.buttonDown.TabIndex = 12;
            this.buttonDown.Text = "Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(457, 111);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(52, 35);
            this.buttonUp.TabIndex = 11;
            this.buttonUp.Text = "Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxSelectedItems);
            this.groupBox1.Location = new System.Drawing.Point(251, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 284);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected values";
            // 
            // listBoxSelectedItems
            // 
            this.listBoxSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSelectedItems.FormattingEnabled = true;
            this.listBoxSelectedItems.Location = new System.Drawing.Point(3, 16);
            this.listBoxSelectedItems.Name = "listBoxSelectedItems";
            this.listBoxSelectedItems.Size = new System.Drawing.Size(194, 265);
            this.listBoxSelectedItems.TabIndex = 3;
            // 
            // SelectVariableDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 400);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxAllVariables);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btcancel);
            this.Controls.Add(this.btAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectVariableDialog";
            this.Text = "SelectVariableDialog";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.CheckBox checkBoxAllVariables;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ListBox listBoxSelectedItems;
    }
}
