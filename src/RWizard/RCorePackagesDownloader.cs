/*
 * When shown, the form runs WriteManuals over CorePackages on the UI thread, then has the command
 * reference reload its manuals and closes. For each package, the R engine creates
 * RCoreManFolder/package/man, copies the installed DESCRIPTION into the package folder and writes
 * one file per Rd topic, while the label and progress bar show progress.
 */
using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Writes the core packages' manuals from this machine's R into RCoreManFolder, reloads the
    /// command reference and closes.
    /// </summary>
    public partial class RCorePackagesDownloader : Form
    {
        public static string[] CorePackages = { "base", "compiler", "datasets", "graphics", "grDevices", "methods", "parallel", "splines", "stats", "stats4", "tcltk", "tools", "utils" };
        private RCommandReference CommandReference;

        public RCorePackagesDownloader(RCommandReference CommandReference, RWizardMainForm MainForm)
        {
            InitializeComponent();
            this.CommandReference = CommandReference;
        }

        /// <summary>
        /// Writes each package's DESCRIPTION and its Rd files (tools::Rd_db, one top-level section a
        /// line) into RCoreManFolder/package/man.
        /// </summary>
        public void WriteManuals(string[] Packages)
        {
            progressBar1.Maximum = Packages.Length;
            progressBar1.Value = 0;
            foreach (string Package in Packages)
            {
                labelPackage.Text = Package;
                // The loop runs on the UI thread, so DoEvents lets the new label text paint before
                // the R call blocks.
                Application.DoEvents();
                // Backslashes become slashes because the path goes into single-quoted R strings,
                // where a backslash starts an escape: C:\R\man plus /base gives C:/R/man/base.
                string Folder = (ProgramProperties.RCoreManFolder + "/" + Package).Replace("\\", "/");
                CommandReference.RWizardEngine.EvaluateIntern("local({ d <- '" + Folder + "/man'; dir.create(d, recursive = TRUE, showWarnings = FALSE); "
                    + "file.copy(system.file('DESCRIPTION', package = '" + Package + "'), '" + Folder + "', overwrite = TRUE); db <- tools::Rd_db('" + Package + "'); "
                    + "for (n in names(db)) writeLines(sapply(seq_along(db[[n]]), function(i) paste(as.character(structure(db[[n]][i], class = 'Rd'), deparse = TRUE), collapse = '')), file.path(d, basename(n)), useBytes = TRUE); "
                    + "length(db) })");
                progressBar1.Value++;
            }
        }

        private void RCorePackagesDownloader_Shown(object sender, EventArgs e)
        {
            WriteManuals(CorePackages);
            // Reloading has to follow the writes so that the reference reads the newly written
            // files.
            CommandReference.ReloadPackageManuals();
            Close();
        }
    }
}
