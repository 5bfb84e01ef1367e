/*
 * Runs RPackages against a live R session and a local package repository that a shell script
 * builds. It checks manual installs, the install, load and unload dialogs, installs by name and
 * from local zip and tar.gz files, script package detection and failure reporting.
 * RepositoryFixture builds the repository once per test class, stores its URL in
 * ProgramProperties.Repository, and wires RPackages to the fixture's engine and output pane. Each
 * test starts with a cleared output pane. Tests that need to see an install call Remove first,
 * because all tests share one R library.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// One R with the stand-in CRAN (stubs/cran/build.sh) as the repository, joined to RPackages as
    /// RWizardMainForm joins them.
    /// </summary>
    public class RepositoryFixture : EngineFixture
    {
        /// <summary>
        /// Static so the local zip test can reach the package sources; set by the constructor.
        /// </summary>
        public static string CranFolder;
        public string Url;
        public RPackages Packages = new RPackages();

        public RepositoryFixture()
        {
            // Walks up from the test binaries' folder until one contains stubs/cran.
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(folder.FullName + "/stubs/cran")) folder = folder.Parent;
            CranFolder = folder.FullName + "/stubs/cran";
            // build.sh runs through bash with its standard output captured.
            ProcessStartInfo info = new ProcessStartInfo("bash", CranFolder + "/build.sh");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process build = Process.Start(info))
            {
                // Trim drops the trailing newline so that Last returns the final output line, the
                // repository URL, rather than an empty string.
                ProgramProperties.Repository = Url = build.StandardOutput.ReadToEnd().Trim().Split('\n').Last();
                // ReadToEnd has already drained the output, so waiting here cannot block on a full
                // pipe.
                build.WaitForExit();
            }
            Packages.Engine = Engine;
            Packages.ROut = Output;
        }

        /// <summary>
        /// Removes the packages when installed, so that an install is seen.
        /// </summary>
        public void Remove(params string[] Names)
        {
            foreach (string name in Names)
            {
                // .packages() lists attached packages and .packages(all = TRUE) lists installed
                // ones. An attached package is detached and unloaded before its files are removed.
                Engine.EvaluateIntern("if (\"" + name + "\" %in% .packages()) detach(\"package:" + name + "\", unload = TRUE)");
                Engine.EvaluateIntern("if (\"" + name + "\" %in% .packages(all = TRUE)) remove.packages(\"" + name + "\")");
            }
            // Fails at once if any of the names is still installed.
            Assert.Empty(Engine.EvaluateIntern(".packages(all = TRUE)").Intersect(Names));
        }
    }

    public class PackagesTests : IClassFixture<RepositoryFixture>
    {
        private readonly RepositoryFixture F;

        public PackagesTests(RepositoryFixture Fixture)
        {
            F = Fixture;
            // xUnit builds a new test class instance per test, so the output pane is cleared
            // before every test and text checks cannot match an earlier run.
            F.Output.Clear();
        }

        [Fact]
        public void ManualInstallShowsThePackageInTheCommandReference()
        {
            // The reference is built without owners; only its extension manual folder is set.
            RCommandReference reference = new RCommandReference(null, null);
            reference.RExtensionPackagesManualFolder = ProgramProperties.RExtensionPackagesFolder;
            F.Packages.RCommandRef = reference;
            F.Packages.InstallManuals(new List<string> { "usdm" }, RPackages.CranBaseURL, false, null);
            Assert.Contains("usdm", reference.listBoxExtensionPackages.Items.Cast<RPackage>().Select(p => p.Name));
            ArrayList variants = new ArrayList();
            // SearchCommand2 fills variants by reference; only the package of the match is
            // checked.
            Assert.Equal("usdm", reference.SearchCommand2("vif", "", ref variants).Package);
        }

        [Fact]
        public void InstallDialogListsTheRepositoryPackagesAndFilters()
        {
            // The passed list marks usdm as checked, and the dialog lists both repository
            // packages.
            PackageListDialog dialog = F.Packages.InstallPackagesDialogCRAN(new List<string> { "usdm" }, new Hashtable());
            Assert.Equal(new[] { "extrafont", "usdm" }, dialog.listViewPackages.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text).OrderBy(t => t));
            // The filter ignores case: FONT matches only extrafont.
            dialog.textBoxFilter.Text = "FONT";
            Assert.Equal("extrafont", dialog.listViewPackages.Items.Cast<System.Windows.Forms.ListViewItem>().Single().Text);
            dialog.listViewPackages.Items[0].Checked = true;
            // Clearing the filter shows that a check made while filtered is kept, along with the
            // usdm check from the passed list.
            dialog.textBoxFilter.Text = "";
            Assert.Equal(new[] { "extrafont", "usdm" }, dialog.CheckedPackages.OrderBy(p => p));
        }

        [Fact]
        public void RequiredPackagesAreListedWithTheirApplicationsCheckedWhereNotInstalled()
        {
            F.Remove("usdm");
            Hashtable applications = new Hashtable();
            // Maps an application file to the packages it needs. The dialog labels the row with
            // the file name alone, VIFApp.
            applications["/x/_Installed/VIFApp.txt"] = new List<string> { "usdm", "stats" };
            PackageListDialog dialog = F.Packages.InstallPackagesDialog(RPackages.GetPackagesRequiredByRWizard(), applications);
            Dictionary<string, string> rows = dialog.listViewPackages.Items.Cast<System.Windows.Forms.ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
            // Packages required by the program itself are labelled RWizard.
            Assert.Equal("RWizard", rows["extrafont"]);
            Assert.Equal("VIFApp", rows["usdm"]);
            // usdm was just removed, so it is checked; stats comes with R and is installed, so it
            // is not.
            Assert.Contains("usdm", dialog.CheckedPackages);
            Assert.DoesNotContain("stats", dialog.CheckedPackages);
        }

        [Fact]
        public void InstalledUsdmGivesHighVifToCollinearColumns()
        {
            F.Remove("usdm");
            bool failed = false;
            // failed is passed by reference and must stay false after a successful install.
            F.Packages.InstallLibraries(new List<string> { "usdm" }, false, null, true, ref failed, false);
            Assert.False(failed);
            // DONE (usdm) is R's installer success line, read from the output pane.
            Assert.Contains("DONE (usdm)", F.Output.richTextBoxOutput.Text);
            // b is a plus small noise, so a and b are nearly collinear while c is independent;
            // set.seed makes the draw repeatable.
            F.Engine.EvaluateIntern("library(usdm); set.seed(2); a <- rnorm(40); vd <- data.frame(a = a, b = a + rnorm(40, sd = 0.05), c = rnorm(40))");
            double[] vif = F.Engine.EvaluateIntern("vif(vd)$VIF").Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Expects variance inflation factors above 10 for a and b and below 10 for c.
            Assert.True(vif[0] > 10 && vif[1] > 10 && vif[2] < 10);
        }

        [Fact]
        public void LocalPackageFilesInstallAndExtrafontImportsFonts()
        {
            F.Remove("extrafont");
            // A unique temporary folder keeps the file name extrafont_1.0.zip fixed without
            // clashing with earlier runs.
            string zip = Path.Combine(Path.GetTempPath(), "zip" + Guid.NewGuid().ToString("N"), "extrafont_1.0.zip");
            Directory.CreateDirectory(Path.GetDirectoryName(zip));
            // Passing true puts the extrafont folder itself at the top of the zip.
            ZipFile.CreateFromDirectory(RepositoryFixture.CranFolder + "/extrafont", zip, CompressionLevel.Fastest, true);
            bool failed = false;
            F.Packages.InstallLibraries(new List<string> { zip }, false, null, true, ref failed, false);
            Assert.False(failed);
            F.Engine.EvaluateIntern("library(extrafont)");
            // prompt = FALSE lets font_import run without asking; fonttable must then have rows.
            F.Engine.EvaluateIntern("font_import(prompt = FALSE)");
            Assert.NotEqual("0", F.Engine.EvaluateIntern("nrow(fonttable())")[0]);

            F.Remove("extrafont");
            // The second install uses the source tarball in the repository's src/contrib folder.
            // CranBaseURL is turned into a folder path through Uri.LocalPath.
            string tarGz = Directory.GetFiles(new Uri(RPackages.CranBaseURL).LocalPath + "/src/contrib", "extrafont_*.tar.gz")[0];
            // failed is reused, still false from the first install.
            F.Packages.InstallLibraries(new List<string> { tarGz }, false, null, true, ref failed, false);
            Assert.False(failed);
            Assert.Contains("extrafont", F.Engine.EvaluateIntern(".packages(all = TRUE)"));
        }

        [Fact]
        public void ScriptPackagesAreFoundAndTheMissingInstalled()
        {
            // Mixes library, require with a double-quoted name, requireNamespace with single
            // quotes, a call inside a comment, and spaces inside parentheses.
            string script = "library(usdm)\nx <- require(\"extrafont\", quietly = TRUE) # library(commented)\nrequireNamespace('tools')\nlibrary( stats )\n";
            // Expects first-seen order, with the commented call skipped and
            // requireNamespace('tools') not listed.
            Assert.Equal(new List<string> { "usdm", "extrafont", "stats" }, RPackages.GetScriptPackages(script));
            F.Remove("usdm");
            // A bare RScripts with one text box holding the script is all that
            // InstallAllScriptPackages is given here.
            F.Packages.RScripts = new RScripts();
            F.Packages.RScripts.CurrentScriptTextBox = new SyntaxRichTextBox();
            F.Packages.RScripts.CurrentScriptTextBox.Text = script;
            F.Packages.InstallAllScriptPackages(null);
            Assert.Contains("usdm", F.Engine.EvaluateIntern(".packages(all = TRUE)"));
            Assert.Contains("install.packages(\"usdm\"", F.Output.richTextBoxOutput.Text);
            // Only the missing usdm gets an install.packages call; stats is already installed with
            // R.
            Assert.DoesNotContain("install.packages(\"stats\"", F.Output.richTextBoxOutput.Text);
        }

        [Fact]
        public void LoadAndUnloadAttachAndDetach()
        {
            bool failed = false;
            // Makes sure usdm is installed, then detaches it so the load dialog has it to offer.
            F.Packages.InstallLibraries(new List<string> { "usdm" }, false, null, true, ref failed, true);
            F.Engine.EvaluateIntern("if (\"usdm\" %in% .packages()) detach(\"package:usdm\")");
            Assert.Contains("usdm", F.Packages.LoadPackagesDialog().listViewPackages.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
            F.Packages.LoadPackages(new List<string> { "usdm" });
            Assert.Contains("usdm", F.Engine.EvaluateIntern(".packages()"));
            Assert.Contains("usdm", F.Packages.UnloadLibraryDialog().listViewPackages.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
            F.Packages.UnloadPackages(new List<string> { "usdm" });
            Assert.DoesNotContain("usdm", F.Engine.EvaluateIntern(".packages()"));
        }

        [Fact]
        public void ANameTheRepositoryLacksSetsFailed()
        {
            bool failed = false;
            // An unknown package name sets failed rather than throwing.
            F.Packages.InstallLibraries(new List<string> { "notInTheRepository" }, false, null, true, ref failed, false);
            Assert.True(failed);
        }
    }
}
