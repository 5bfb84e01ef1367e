using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ModestRLibrary;
using RWizard;

namespace ModestRAdminTools
{
    partial class VIFSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VIFSelectForm));
            this.gbAnalisisRedundancia = new System.Windows.Forms.GroupBox();
            this.gbCorrelacionVars = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAddAgain = new System.Windows.Forms.Button();
            this.listBoxRemovedVars = new System.Windows.Forms.ListBox();
            this.listViewSelectedVars = new System.Windows.Forms.ListView();
            this.ColumnHeaderVariable = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderVIF = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbVIFCalculation = new System.Windows.Forms.GroupBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btDeleteSelectedVars = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCerrar = new System.Windows.Forms.Button();
            this.btContinue = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.gbAnalisisRedundancia.SuspendLayout();
            this.gbCorrelacionVars.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbVIFCalculation.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAnalisisRedundancia
            // 
            this.gbAnalisisRedundancia.Controls.Add(this.gbCorrelacionVars);
            this.gbAnalisisRedundancia.Controls.Add(this.tableLayoutPanel1);
            this.gbAnalisisRedundancia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAnalisisRedundancia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAnalisisRedundancia.Location = new System.Drawing.Point(0, 0);
            this.gbAnalisisRedundancia.Name = "gbAnalisisRedundancia";
            this.gbAnalisisRedundancia.Size = new System.Drawing.Size(498, 526);
            this.gbAnalisisRedundancia.TabIndex = 49;
            this.gbAnalisisRedundancia.TabStop = false;
            this.gbAnalisisRedundancia.Text = "Correlation and variable redundancy analysis";
            // 
            // gbCorrelacionVars
            // 
            this.gbCorrelacionVars.Controls.Add(this.label1);
            this.gbCorrelacionVars.Controls.Add(this.panel2);
            this.gbCorrelacionVars.Controls.Add(this.listBoxRemovedVars);
            this.gbCorrelacionVars.Controls.Add(this.listViewSelectedVars);
            this.gbCorrelacionVars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCorrelacionVars.Location = new System.Drawing.Point(3, 16);
            this.gbCorrelacionVars.Name = "gbCorrelacionVars";
            this.gbCorrelacionVars.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.gbCorrelacionVars.Size = new System.Drawing.Size(492, 429);
            this.gbCorrelacionVars.TabIndex = 45;
            this.gbCorrelacionVars.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 332);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 16);
            this.label1.TabIndex = 43;
            this.label1.Text = "Removed variables";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(393, 333);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(98, 89);
            this.panel2.TabIndex = 42;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonAddAgain);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(1, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(96, 72);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add";
            // 
            // buttonAddAgain
            // 
            this.buttonAddAgain.Enabled = false;
            this.buttonAddAgain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddAgain.Location = new System.Drawing.Point(11, 22);
            this.buttonAddAgain.Name = "buttonAddAgain";
            this.buttonAddAgain.Size = new System.Drawing.Size(76, 44);
            this.buttonAddAgain.TabIndex = 49;
            this.buttonAddAgain.Text = "Add      again";
            this.buttonAddAgain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddAgain.UseVisualStyleBackColor = true;
            this.buttonAddAgain.Click += new System.EventHandler(this.buttonAddAgain_Click);
            // 
            // listBoxRemovedVars
            // 
            this.listBoxRemovedVars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxRemovedVars.FormattingEnabled = true;
            this.listBoxRemovedVars.Location = new System.Drawing.Point(3, 354);
            this.listBoxRemovedVars.Name = "listBoxRemovedVars";
            this.listBoxRemovedVars.Size = new System.Drawing.Size(385, 69);
            this.listBoxRemovedVars.TabIndex = 41;
            // 
            // listViewSelectedVars
            // 
            this.listViewSelectedVars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewSelectedVars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeaderVariable,
            this.columnHeaderVIF});
            this.listViewSelectedVars.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSelectedVars.FullRowSelect = true;
            this.listViewSelectedVars.HideSelection = false;
            this.listViewSelectedVars.Location = new System.Drawing.Point(0, 11);
            this.listViewSelectedVars.MultiSelect = false;
            this.listViewSelectedVars.Name = "listViewSelectedVars";
            this.listViewSelectedVars.Size = new System.Drawing.Size(492, 316);
            this.listViewSelectedVars.TabIndex = 40;
            this.listViewSelectedVars.UseCompatibleStateImageBehavior = false;
            this.listViewSelectedVars.View = System.Windows.Forms.View.Details;
            this.listViewSelectedVars.SelectedIndexChanged += new System.EventHandler(this.listViewSelectedVars_SelectedIndexChanged);
            // 
            // ColumnHeaderVariable
            // 
            this.ColumnHeaderVariable.Text = "Selected Variables";
            this.ColumnHeaderVariable.Width = 360;
            // 
            // columnHeaderVIF
            // 
            this.columnHeaderVIF.Text = "VIF";
            this.columnHeaderVIF.Width = 124;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.18894F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.Controls.Add(this.gbVIFCalculation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox11, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 445);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 78);
            this.tableLayoutPanel1.TabIndex = 46;
            // 
            // gbVIFCalculation
            // 
            this.gbVIFCalculation.Controls.Add(this.numericUpDownThreshold);
            this.gbVIFCalculation.Controls.Add(this.label2);
            this.gbVIFCalculation.Controls.Add(this.labelInfo);
            this.gbVIFCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVIFCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVIFCalculation.Location = new System.Drawing.Point(3, 3);
            this.gbVIFCalculation.Name = "gbVIFCalculation";
            this.gbVIFCalculation.Size = new System.Drawing.Size(382, 72);
            this.gbVIFCalculation.TabIndex = 47;
            this.gbVIFCalculation.TabStop = false;
            this.gbVIFCalculation.Text = "Colinearity analysis";
            // 
            // labelInfo
            // 
            this.labelInfo.Font = new System.Drawing.Font("Arial Narrow", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfo.Location = new System.Drawing.Point(6, 18);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(283, 46);
            this.labelInfo.TabIndex = 47;
            this.labelInfo.Text = "Press this button to calculate VIF (Variance Inflation Factor) of each variable. " +
    "You may consider removing variables with an VIF>30 as it is commonly considered " +
    "an indicador of high collinearity.  ";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btDeleteSelectedVars);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(391, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(96, 72);
            this.groupBox11.TabIndex = 48;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Delete ";
            // 
            // btDeleteSelectedVars
            // 
            this.btDeleteSelectedVars.Enabled = false;
            this.btDeleteSelectedVars.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteSelectedVars.Image")));
            this.btDeleteSelectedVars.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDeleteSelectedVars.Location = new System.Drawing.Point(14, 18);
            this.btDeleteSelectedVars.Name = "btDeleteSelectedVars";
            this.btDeleteSelectedVars.Size = new System.Drawing.Size(76, 44);
            this.btDeleteSelectedVars.TabIndex = 48;
            this.btDeleteSelectedVars.Text = "Delete selected";
            this.btDeleteSelectedVars.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDeleteSelectedVars.UseVisualStyleBackColor = true;
            this.btDeleteSelectedVars.Click += new System.EventHandler(this.btDeleteSelectedVars_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btCerrar);
            this.panel1.Controls.Add(this.btContinue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 526);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(498, 41);
            this.panel1.TabIndex = 50;
            // 
            // btCerrar
            // 
            this.btCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCerrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCerrar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCerrar.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btCerrar.Image = ((System.Drawing.Image)(resources.GetObject("btCerrar.Image")));
            this.btCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCerrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCerrar.Location = new System.Drawing.Point(10, 3);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(83, 33);
            this.btCerrar.TabIndex = 38;
            this.btCerrar.Text = "Cancel";
            this.btCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCerrar.UseVisualStyleBackColor = true;
            // 
            // btContinue
            // 
            this.btContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btContinue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btContinue.Image = ((System.Drawing.Image)(resources.GetObject("btContinue.Image")));
            this.btContinue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btContinue.Location = new System.Drawing.Point(397, 3);
            this.btContinue.Name = "btContinue";
            this.btContinue.Size = new System.Drawing.Size(96, 33);
            this.btContinue.TabIndex = 37;
            this.btContinue.Text = "Continue";
            this.btContinue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btContinue.UseVisualStyleBackColor = true;
            this.btContinue.Click += new System.EventHandler(this.btContinue_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(304, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "Threshold";
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.DecimalPlaces = 2;
            this.numericUpDownThreshold.Location = new System.Drawing.Point(307, 37);
            this.numericUpDownThreshold.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownThreshold.Name = "numericUpDownThreshold";
            this.numericUpDownThreshold.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownThreshold.TabIndex = 49;
            this.numericUpDownThreshold.ValueChanged += new System.EventHandler(this.numericUpDownThreshold_ValueChanged);
            // 
            // VIFSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 567);
            this.ControlBox = false;
            this.Controls.Add(this.gbAnalisisRedundancia);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VIFSelectForm";
            this.Text = "VIFSelectForm";
            this.gbAnalisisRedundancia.ResumeLayout(false);
            this.gbCorrelacionVars.ResumeLayout(false);
            this.gbCorrelacionVars.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbVIFCalculation.ResumeLayout(false);
            this.gbVIFCalculation.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox gbAnalisisRedundancia;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbVIFCalculation;
        private Label labelInfo;
        private GroupBox groupBox11;
        private Button btDeleteSelectedVars;
        private GroupBox gbCorrelacionVars;
        private ListView listViewSelectedVars;
        private ColumnHeader ColumnHeaderVariable;
        private Panel panel1;
        private Button btCerrar;
        private Button btContinue;
        private ColumnHeader columnHeaderVIF;
        private Label label1;
        private Panel panel2;
        private GroupBox groupBox1;
        private Button buttonAddAgain;
        private ListBox listBoxRemovedVars;
        private NumericUpDown numericUpDownThreshold;
        private Label label2;
    }
}
