using Basics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Installs, updates, loads and unloads R packages and their manuals.
    /// </summary>
    public class RPackages
    {
        public RWizardEngine Engine = null;
        public ROutput ROut = null;
        public RScripts RScripts = null;
        public RCommandReference RCommandRef = null;

        public static string CranBaseURL
        {
            get { return ProgramProperties.Repository; }
        }

        /// <summary>
        /// The packages that the program's own R code loads.
        /// </summary>
        public static List<string> GetPackagesRequiredByRWizard()
        {
            return new List<string> { "extrafont" };
        }

        /// <summary>
        /// Unpacks a .gz file into the file beside it without the .gz ending.
        /// </summary>
        public static void Decompress(FileInfo File)
        {
            using (FileStream Input = File.OpenRead())
            using (FileStream Output = System.IO.File.Create(File.FullName.Substring(0, File.FullName.Length - File.Extension.Length)))
            {
                GZip.Decompress(Input, Output, false);
            }
        }

        /// <summary>
        /// R's vector of the repository (repos and type arguments of R's package functions).
        /// </summary>
        private static string Repos
        {
            get { return "repos = " + RWizardEngine.Quote(CranBaseURL) + ", type = \"source\""; }
        }

        private List<string> InstalledPackages()
        {
            return Engine.EvaluateIntern(".packages(all = TRUE)");
        }

        /// <summary>
        /// Installs package names from the repository and package files (.tar.gz, or .zip of a
        /// package folder) with R's output in the output pane. With OnlyMissing installed packages
        /// are skipped. Failed is set when a package is not installed afterwards.
        /// </summary>
        public void InstallLibraries(List<string> Packages, bool ShowCommand, RWizardMainForm MainForm, bool ShowOutput, ref bool Failed, bool OnlyMissing)
        {
            List<string> installed = InstalledPackages();
            foreach (string package in Packages)
            {
                bool isFile = package.EndsWith(".tar.gz") || package.EndsWith(".zip");
                string name = isFile ? Regex.Replace(Path.GetFileName(package), @"(_.*)?(\.zip|\.tar\.gz)$", "") : package;
                if (OnlyMissing && installed.Contains(name)) continue;
                string source = package;
                string folder = Path.Combine(Path.GetTempPath(), "RWizardPackage" + Guid.NewGuid().ToString("N"));
                if (package.EndsWith(".zip"))
                {
                    ZipFile.ExtractToDirectory(package, folder);
                    // A zip without a package folder sets Failed, as no package of the folder's name
                    // gets installed.
                    string[] unpacked = Directory.GetDirectories(folder);
                    source = unpacked.Length > 0 ? unpacked[0] : folder;
                    name = Path.GetFileName(source);
                }
                Engine.Evaluate("install.packages(" + RWizardEngine.Quote(source) + ", " + (isFile ? "repos = NULL, type = \"source\"" : Repos) + ")", ShowCommand, ShowOutput, ROut);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                if (!InstalledPackages().Contains(name)) Failed = true;
            }
        }

        /// <summary>
        /// Unpacks the manuals of packages into RExtensionPackagesFolder and reloads the command
        /// reference: for a name BaseURL/src/contrib/name_version.tar.gz (the version from the
        /// repository's PACKAGES; kept when already there unless Overwrite), or a .tar.gz path.
        /// </summary>
        public void InstallManuals(List<string> Manuals, string BaseURL, bool Overwrite, RWizardMainForm MainForm)
        {
            string folder = ProgramProperties.RExtensionPackagesFolder;
            MatchCollection versions = null;
            using (WebClient client = new WebClient())
            {
                foreach (string manual in Manuals)
                {
                    string file = folder + "/" + Path.GetFileName(manual);
                    try
                    {
                        if (manual.EndsWith(".tar.gz"))
                        {
                            if (Path.GetFullPath(manual) != Path.GetFullPath(file)) File.Copy(manual, file, true);
                        }
                        else
                        {
                            if (!Overwrite && Directory.Exists(folder + "/" + manual)) continue;
                            if (versions == null) versions = Regex.Matches(client.DownloadString(BaseURL + "/src/contrib/PACKAGES"), @"^Package: *(\S+)\s*\nVersion: *(\S+)", RegexOptions.Multiline);
                            Match version = null;
                            foreach (Match match in versions)
                            {
                                if (match.Groups[1].Value == manual) version = match;
                            }
                            if (version == null) throw new Exception("not in " + BaseURL);
                            file = folder + "/" + manual + "_" + version.Groups[2].Value + ".tar.gz";
                            client.DownloadFile(BaseURL + "/src/contrib/" + Path.GetFileName(file), file);
                        }
                        string tarFile = file.Substring(0, file.Length - 3);
                        Decompress(new FileInfo(file));
                        Helper.ExtractTar(tarFile, folder);
                        File.Delete(file);
                        File.Delete(tarFile);
                    }
                    catch (Exception ex)
                    {
                        ROut.AppendText("The manual of " + manual + " could not be installed: " + ex.Message + "\n", Color.Red);
                    }
                }
            }
            RCommandRef.LoadExtensionPackages();
            if (File.Exists(ProgramProperties.AppDataPath + "/RManuals.sav")) File.Delete(ProgramProperties.AppDataPath + "/RManuals.sav");
        }

        /// <summary>
        /// Installs the packages and their manuals: the OK path of the install dialogs.
        /// </summary>
        public void InstallPackages(List<string> Packages, RWizardMainForm MainForm)
        {
            bool failed = false;
            InstallLibraries(Packages, true, MainForm, true, ref failed, false);
            InstallManuals(Packages, CranBaseURL, true, MainForm);
        }

        /// <summary>
        /// The dialog of Packages and of the packages the applications need (RequiredByApplications:
        /// list file -> packages), each with the applications that need it, checked where not
        /// installed.
        /// </summary>
        public PackageListDialog InstallPackagesDialog(List<string> Packages, Hashtable RequiredByApplications)
        {
            Hashtable requiredBy = new Hashtable(RequiredByApplications);
            requiredBy["RWizard"] = Packages;
            List<string> packages = new List<string>();
            foreach (List<string> list in requiredBy.Values)
            {
                packages.AddRange(list.FindAll(p => !packages.Contains(p)));
            }
            List<string> installed = InstalledPackages();
            return new PackageListDialog("Install packages", packages, packages.FindAll(p => !installed.Contains(p)), requiredBy);
        }

        public void ShowInstallPackagesDialog(RWizardMainForm MainForm, List<string> Packages, Hashtable RequiredByApplications)
        {
            PackageListDialog dialog = InstallPackagesDialog(Packages, RequiredByApplications);
            if (dialog.ShowDialog() == DialogResult.OK) InstallPackages(dialog.CheckedPackages, MainForm);
        }

        /// <summary>
        /// The dialog of the repository's packages, Packages checked.
        /// </summary>
        public PackageListDialog InstallPackagesDialogCRAN(List<string> Packages, Hashtable RequiredByApplications)
        {
            List<string> available = Engine.EvaluateIntern("rownames(available.packages(" + Repos + "))");
            return new PackageListDialog("Install packages from " + CranBaseURL, available, Packages, RequiredByApplications);
        }

        public void ShowInstallPackagesDialogCRAN(RWizardMainForm MainForm, List<string> Packages, Hashtable RequiredByApplications)
        {
            PackageListDialog dialog = InstallPackagesDialogCRAN(Packages, RequiredByApplications);
            if (dialog.ShowDialog() == DialogResult.OK) InstallPackages(dialog.CheckedPackages, MainForm);
        }

        /// <summary>
        /// The packages of a script's library() and require() lines.
        /// </summary>
        public static List<string> GetScriptPackages(string Script)
        {
            List<string> packages = new List<string>();
            foreach (Match match in Regex.Matches(Regex.Replace(Script, "#.*", ""), @"\b(?:library|require)\s*\(\s*[""']?([A-Za-z][A-Za-z0-9._]*)"))
            {
                if (!packages.Contains(match.Groups[1].Value)) packages.Add(match.Groups[1].Value);
            }
            return packages;
        }

        /// <summary>
        /// Installs the packages of the current script that are not installed.
        /// </summary>
        public void InstallAllScriptPackages(RWizardMainForm MainForm)
        {
            bool failed = false;
            InstallLibraries(GetScriptPackages(RScripts.CurrentScriptTextBox.Text), true, MainForm, true, ref failed, true);
        }

        /// <summary>
        /// Updates the installed packages that the repository has newer, and their manuals.
        /// </summary>
        public void updateToolStripMenuItem_Click()
        {
            List<string> old = Engine.EvaluateIntern("rownames(old.packages(" + Repos + "))");
            Engine.Evaluate("update.packages(" + Repos + ", ask = FALSE)", true, true, ROut);
            List<string> manuals = old.FindAll(p => Directory.Exists(ProgramProperties.RExtensionPackagesFolder + "/" + p));
            if (manuals.Count > 0) InstallManuals(manuals, CranBaseURL, true, null);
        }

        /// <summary>
        /// The dialog of the installed packages that are not attached.
        /// </summary>
        public PackageListDialog LoadPackagesDialog()
        {
            return new PackageListDialog("Load packages", Engine.EvaluateIntern("setdiff(.packages(all = TRUE), .packages())"), null, null);
        }

        public void LoadToolStripMenuItem_Click()
        {
            PackageListDialog dialog = LoadPackagesDialog();
            if (dialog.ShowDialog() == DialogResult.OK) LoadPackages(dialog.CheckedPackages);
        }

        public void LoadPackages(List<string> Packages)
        {
            foreach (string package in Packages)
            {
                Engine.Evaluate("library(" + package + ")", true, true, ROut);
            }
        }

        /// <summary>
        /// The dialog of the attached packages.
        /// </summary>
        public PackageListDialog UnloadLibraryDialog()
        {
            return new PackageListDialog("Unload packages", Engine.EvaluateIntern("setdiff(.packages(), \"base\")"), null, null);
        }

        public void UnloadLibrary()
        {
            PackageListDialog dialog = UnloadLibraryDialog();
            if (dialog.ShowDialog() == DialogResult.OK) UnloadPackages(dialog.CheckedPackages);
        }

        public void UnloadPackages(List<string> Packages)
        {
            foreach (string package in Packages)
            {
                Engine.Evaluate("detach(\"package:" + package + "\")", true, true, ROut);
            }
        }
    }
}
