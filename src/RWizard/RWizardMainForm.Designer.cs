using Basics;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using RDotNet;

using System.IO;
using RWABuilder.Core;
using GraphMenuUtils;
using static RWizard.RWFunctionEditor;

namespace RWizard
{
    partial class RWizardMainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RWizardMainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadRPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualExtensionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rWizardApplicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToVersion2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rWizardApplicationsV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchByFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchByContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchByTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workingDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installPackageFromLocalzipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installPackageManualFromLocaltargzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installAllPackagesInScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unloadLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installPackagesRequiredByRWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installExtrafontsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoLoadPackagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rWizardWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeGDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setWindowSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panelWait = new System.Windows.Forms.Panel();
            this.labelWaitInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.rWizardApplicationsToolStripMenuItem,
            this.rWizardApplicationsV2ToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.packagesToolStripMenuItem,
            this.preferencesToolStripMenuItem,
            this.setWindowSizeToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.closeGDToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(804, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadRPackageToolStripMenuItem,
            this.newScriptToolStripMenuItem,
            this.openScriptToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.manualExtensionsToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.testToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadRPackageToolStripMenuItem
            // 
            this.loadRPackageToolStripMenuItem.Name = "loadRPackageToolStripMenuItem";
            this.loadRPackageToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.loadRPackageToolStripMenuItem.Text = "Load R Package";
            this.loadRPackageToolStripMenuItem.Visible = false;
            // 
            // newScriptToolStripMenuItem
            // 
            this.newScriptToolStripMenuItem.Name = "newScriptToolStripMenuItem";
            this.newScriptToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.newScriptToolStripMenuItem.Text = "New Script";
            this.newScriptToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonNewScript_Click);
            // 
            // openScriptToolStripMenuItem
            // 
            this.openScriptToolStripMenuItem.Name = "openScriptToolStripMenuItem";
            this.openScriptToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.openScriptToolStripMenuItem.Text = "Open Script";
            this.openScriptToolStripMenuItem.Click += new System.EventHandler(this.openScriptToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.saveToolStripMenuItem.Text = "Save ";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // manualExtensionsToolStripMenuItem
            // 
            this.manualExtensionsToolStripMenuItem.Name = "manualExtensionsToolStripMenuItem";
            this.manualExtensionsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.manualExtensionsToolStripMenuItem.Text = "Manual extensions";
            this.manualExtensionsToolStripMenuItem.Click += new System.EventHandler(this.manualExtensionsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Visible = false;
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripMenuItemCopy,
            this.pasteToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.findReplaceToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(39, 20);
            this.toolStripMenuItem1.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click_1);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItemCopy.Text = "Copy";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // findReplaceToolStripMenuItem
            // 
            this.findReplaceToolStripMenuItem.Name = "findReplaceToolStripMenuItem";
            this.findReplaceToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.findReplaceToolStripMenuItem.Text = "Find/Replace";
            this.findReplaceToolStripMenuItem.Click += new System.EventHandler(this.findReplaceToolStripMenuItem_Click_1);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click_1);
            // 
            // rWizardApplicationsToolStripMenuItem
            // 
            this.rWizardApplicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertToVersion2ToolStripMenuItem,
            this.toolStripSeparator1});
            this.rWizardApplicationsToolStripMenuItem.Name = "rWizardApplicationsToolStripMenuItem";
            this.rWizardApplicationsToolStripMenuItem.Size = new System.Drawing.Size(131, 20);
            this.rWizardApplicationsToolStripMenuItem.Text = "RWizard Applications";
            this.rWizardApplicationsToolStripMenuItem.Visible = false;
            // 
            // convertToVersion2ToolStripMenuItem
            // 
            this.convertToVersion2ToolStripMenuItem.Name = "convertToVersion2ToolStripMenuItem";
            this.convertToVersion2ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.convertToVersion2ToolStripMenuItem.Text = "Convert to Version 2";
            this.convertToVersion2ToolStripMenuItem.Click += new System.EventHandler(this.convertToV2ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // rWizardApplicationsV2ToolStripMenuItem
            // 
            this.rWizardApplicationsV2ToolStripMenuItem.Name = "rWizardApplicationsV2ToolStripMenuItem";
            this.rWizardApplicationsV2ToolStripMenuItem.Size = new System.Drawing.Size(131, 20);
            this.rWizardApplicationsV2ToolStripMenuItem.Text = "RWizard Applications";
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchByFunctionsToolStripMenuItem,
            this.searchByContentsToolStripMenuItem,
            this.searchByTopicsToolStripMenuItem});
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.searchToolStripMenuItem.Text = "Search";
            // 
            // searchByFunctionsToolStripMenuItem
            // 
            this.searchByFunctionsToolStripMenuItem.Name = "searchByFunctionsToolStripMenuItem";
            this.searchByFunctionsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.searchByFunctionsToolStripMenuItem.Text = "Search by functions";
            this.searchByFunctionsToolStripMenuItem.Click += new System.EventHandler(this.searchByFunctionsToolStripMenuItem_Click);
            // 
            // searchByContentsToolStripMenuItem
            // 
            this.searchByContentsToolStripMenuItem.Name = "searchByContentsToolStripMenuItem";
            this.searchByContentsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.searchByContentsToolStripMenuItem.Text = "Search by contents";
            this.searchByContentsToolStripMenuItem.Click += new System.EventHandler(this.searchByContentsToolStripMenuItem_Click);
            // 
            // searchByTopicsToolStripMenuItem
            // 
            this.searchByTopicsToolStripMenuItem.Name = "searchByTopicsToolStripMenuItem";
            this.searchByTopicsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.searchByTopicsToolStripMenuItem.Text = "Search by topics";
            this.searchByTopicsToolStripMenuItem.Click += new System.EventHandler(this.searchByTopicsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commandSearchToolStripMenuItem,
            this.functionTreeToolStripMenuItem,
            this.dataWindowToolStripMenuItem,
            this.workingDirectoryToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // commandSearchToolStripMenuItem
            // 
            this.commandSearchToolStripMenuItem.CheckOnClick = true;
            this.commandSearchToolStripMenuItem.Name = "commandSearchToolStripMenuItem";
            this.commandSearchToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.commandSearchToolStripMenuItem.Text = "Command Search";
            this.commandSearchToolStripMenuItem.Click += new System.EventHandler(this.commandSearchToolStripMenuItem_Click);
            // 
            // functionTreeToolStripMenuItem
            // 
            this.functionTreeToolStripMenuItem.Checked = true;
            this.functionTreeToolStripMenuItem.CheckOnClick = true;
            this.functionTreeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.functionTreeToolStripMenuItem.Name = "functionTreeToolStripMenuItem";
            this.functionTreeToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.functionTreeToolStripMenuItem.Text = "Function tree";
            this.functionTreeToolStripMenuItem.Click += new System.EventHandler(this.functionTreeToolStripMenuItem_Click_1);
            // 
            // dataWindowToolStripMenuItem
            // 
            this.dataWindowToolStripMenuItem.Checked = true;
            this.dataWindowToolStripMenuItem.CheckOnClick = true;
            this.dataWindowToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dataWindowToolStripMenuItem.Name = "dataWindowToolStripMenuItem";
            this.dataWindowToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.dataWindowToolStripMenuItem.Text = "Data window";
            this.dataWindowToolStripMenuItem.Click += new System.EventHandler(this.dataWindowToolStripMenuItem_Click);
            // 
            // workingDirectoryToolStripMenuItem
            // 
            this.workingDirectoryToolStripMenuItem.Name = "workingDirectoryToolStripMenuItem";
            this.workingDirectoryToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.workingDirectoryToolStripMenuItem.Text = "Working directory";
            this.workingDirectoryToolStripMenuItem.Click += new System.EventHandler(this.workingDirectoryToolStripMenuItem_Click);
            // 
            // packagesToolStripMenuItem
            // 
            this.packagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.LoadToolStripMenuItem,
            this.installPackageFromLocalzipToolStripMenuItem,
            this.installPackageManualFromLocaltargzToolStripMenuItem,
            this.installAllPackagesInScriptToolStripMenuItem,
            this.unloadLibraryToolStripMenuItem,
            this.installPackagesRequiredByRWizardToolStripMenuItem,
            this.installExtrafontsToolStripMenuItem,
            this.autoLoadPackagesToolStripMenuItem});
            this.packagesToolStripMenuItem.Name = "packagesToolStripMenuItem";
            this.packagesToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.packagesToolStripMenuItem.Text = "Packages";
            // 
            // installToolStripMenuItem
            // 
            this.installToolStripMenuItem.Name = "installToolStripMenuItem";
            this.installToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.installToolStripMenuItem.Text = "Install package (.zip) from Cran ";
            this.installToolStripMenuItem.Click += new System.EventHandler(this.installToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Visible = false;
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // LoadToolStripMenuItem
            // 
            this.LoadToolStripMenuItem.Name = "LoadToolStripMenuItem";
            this.LoadToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.LoadToolStripMenuItem.Text = "Load";
            this.LoadToolStripMenuItem.Visible = false;
            this.LoadToolStripMenuItem.Click += new System.EventHandler(this.LoadToolStripMenuItem_Click);
            // 
            // installPackageFromLocalzipToolStripMenuItem
            // 
            this.installPackageFromLocalzipToolStripMenuItem.Name = "installPackageFromLocalzipToolStripMenuItem";
            this.installPackageFromLocalzipToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.installPackageFromLocalzipToolStripMenuItem.Text = "Install package from local .zip";
            this.installPackageFromLocalzipToolStripMenuItem.Click += new System.EventHandler(this.installPackageFromLocalzipToolStripMenuItem_Click);
            // 
            // installPackageManualFromLocaltargzToolStripMenuItem
            // 
            this.installPackageManualFromLocaltargzToolStripMenuItem.Name = "installPackageManualFromLocaltargzToolStripMenuItem";
            this.installPackageManualFromLocaltargzToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.installPackageManualFromLocaltargzToolStripMenuItem.Text = "Install package manual from local .tar.gz";
            this.installPackageManualFromLocaltargzToolStripMenuItem.Click += new System.EventHandler(this.installPackageManualFromLocaltargzToolStripMenuItem_Click);
            // 
            // installAllPackagesInScriptToolStripMenuItem
            // 
            this.installAllPackagesInScriptToolStripMenuItem.Name = "installAllPackagesInScriptToolStripMenuItem";
            this.installAllPackagesInScriptToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.installAllPackagesInScriptToolStripMenuItem.Text = "Install all packages of the script";
            this.installAllPackagesInScriptToolStripMenuItem.Click += new System.EventHandler(this.insallAllPackagesInScriptToolStripMenuItem_Click);
            // 
            // unloadLibraryToolStripMenuItem
            // 
            this.unloadLibraryToolStripMenuItem.Name = "unloadLibraryToolStripMenuItem";
            this.unloadLibraryToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.unloadLibraryToolStripMenuItem.Text = "Detach package";
            this.unloadLibraryToolStripMenuItem.Click += new System.EventHandler(this.unloadLibraryToolStripMenuItem_Click);
            // 
            // installPackagesRequiredByRWizardToolStripMenuItem
            // 
            this.installPackagesRequiredByRWizardToolStripMenuItem.Name = "installPackagesRequiredByRWizardToolStripMenuItem";
            this.installPackagesRequiredByRWizardToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.installPackagesRequiredByRWizardToolStripMenuItem.Text = "Install packages required by RWizard";
            this.installPackagesRequiredByRWizardToolStripMenuItem.Click += new System.EventHandler(this.installPackagesRequiredByRWizardToolStripMenuItem_Click);
            // 
            // installExtrafontsToolStripMenuItem
            // 
            this.installExtrafontsToolStripMenuItem.Name = "installExtrafontsToolStripMenuItem";
            this.installExtrafontsToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.installExtrafontsToolStripMenuItem.Text = "Install extrafonts";
            this.installExtrafontsToolStripMenuItem.Click += new System.EventHandler(this.installExtrafontsToolStripMenuItem_Click);
            // 
            // autoLoadPackagesToolStripMenuItem
            // 
            this.autoLoadPackagesToolStripMenuItem.Name = "autoLoadPackagesToolStripMenuItem";
            this.autoLoadPackagesToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.autoLoadPackagesToolStripMenuItem.Text = "Auto load packages";
            this.autoLoadPackagesToolStripMenuItem.Click += new System.EventHandler(this.autoLoadPackagesToolStripMenuItem_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.rWizardWebSiteToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // rWizardWebSiteToolStripMenuItem
            // 
            this.rWizardWebSiteToolStripMenuItem.Name = "rWizardWebSiteToolStripMenuItem";
            this.rWizardWebSiteToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.rWizardWebSiteToolStripMenuItem.Text = "RWizard web site";
            this.rWizardWebSiteToolStripMenuItem.Click += new System.EventHandler(this.rWizardWebSiteToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // closeGDToolStripMenuItem
            // 
            this.closeGDToolStripMenuItem.Name = "closeGDToolStripMenuItem";
            this.closeGDToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
            // 
            // setWindowSizeToolStripMenuItem
            // 
            this.setWindowSizeToolStripMenuItem.Name = "setWindowSizeToolStripMenuItem";
            this.setWindowSizeToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.setWindowSizeToolStripMenuItem.Text = "Set Window size";
            this.setWindowSizeToolStripMenuItem.Click += new System.EventHandler(this.setWindowSizeToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer1.Size = new System.Drawing.Size(804, 554);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer5.Panel2Collapsed = true;
            this.splitContainer5.Size = new System.Drawing.Size(804, 554);
            this.splitContainer5.SplitterDistance = 609;
            this.splitContainer5.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(804, 548);
            this.splitContainer2.SplitterDistance = 566;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panelWait);
            this.splitContainer3.Size = new System.Drawing.Size(566, 548);
            this.splitContainer3.SplitterDistance = 368;
            this.splitContainer3.TabIndex = 0;
            // 
            // panelWait
            // 
            this.panelWait.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWait.Controls.Add(this.labelWaitInfo);
            this.panelWait.Controls.Add(this.pictureBox1);
            this.panelWait.Controls.Add(this.label1);
            this.panelWait.Controls.Add(this.progressBar1);
            this.panelWait.Location = new System.Drawing.Point(298, 204);
            this.panelWait.Name = "panelWait";
            this.panelWait.Size = new System.Drawing.Size(368, 144);
            this.panelWait.TabIndex = 0;
            this.panelWait.Resize += new System.EventHandler(this.panelWait_Resize);
            // 
            // labelWaitInfo
            // 
            this.labelWaitInfo.AutoSize = true;
            this.labelWaitInfo.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWaitInfo.Location = new System.Drawing.Point(76, 119);
            this.labelWaitInfo.Name = "labelWaitInfo";
            this.labelWaitInfo.Size = new System.Drawing.Size(0, 13);
            this.labelWaitInfo.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(162, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(39, 39);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(87, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please wait ... ";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(33, 63);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(311, 40);
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Size = new System.Drawing.Size(234, 548);
            this.splitContainer4.SplitterDistance = 367;
            this.splitContainer4.TabIndex = 0;
            // 
            // RWizardMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(804, 578);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RWizardMainForm";
            this.Text = "RWizard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RWizardMainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panelWait.ResumeLayout(false);
            this.panelWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem loadRPackageToolStripMenuItem;
        private ToolStripMenuItem newScriptToolStripMenuItem;
        private ToolStripMenuItem openScriptToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem packagesToolStripMenuItem;
        private ToolStripMenuItem installToolStripMenuItem;
        private ToolStripMenuItem updateToolStripMenuItem;
        private ToolStripMenuItem LoadToolStripMenuItem;
        public SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private ToolStripMenuItem installAllPackagesInScriptToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem findReplaceToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem rWizardWebSiteToolStripMenuItem;
        private ToolStripMenuItem installPackageManualFromLocaltargzToolStripMenuItem;
        private Panel panelWait;
        private ProgressBar progressBar1;
        private Label label1;
        private PictureBox pictureBox1;
        private ToolStripMenuItem manualExtensionsToolStripMenuItem;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem installPackageFromLocalzipToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private Label labelWaitInfo;
        private ToolStripMenuItem unloadLibraryToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripMenuItem searchByFunctionsToolStripMenuItem;
        private ToolStripMenuItem searchByTopicsToolStripMenuItem;
        private ToolStripMenuItem searchByContentsToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem commandSearchToolStripMenuItem;
        private ToolStripMenuItem functionTreeToolStripMenuItem;
        private ToolStripMenuItem dataWindowToolStripMenuItem;
        private ToolStripMenuItem installPackagesRequiredByRWizardToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        public ToolStripMenuItem rWizardApplicationsV2ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem installExtrafontsToolStripMenuItem;
        public ToolStripMenuItem rWizardApplicationsToolStripMenuItem;
        public ToolStripMenuItem convertToVersion2ToolStripMenuItem;
        private ToolStripMenuItem autoLoadPackagesToolStripMenuItem;
        private SplitContainer splitContainer5;
        public ToolStripMenuItem workingDirectoryToolStripMenuItem;
        private ToolStripMenuItem closeGDToolStripMenuItem;
        private ToolStripMenuItem setWindowSizeToolStripMenuItem;
    }
}
