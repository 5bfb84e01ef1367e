using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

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

        public static List<string> GetPackagesRequiredByRWizard() { throw new NotImplementedException(); }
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
        public void InstallLibraries(List<string> Packages, bool b1, RWizardMainForm MainForm, bool b2, ref bool Failed, bool b3) { throw new NotImplementedException(); }
        public void InstallManuals(List<string> Manuals, string BaseURL, bool b1, RWizardMainForm MainForm) { throw new NotImplementedException(); }
        public void ShowInstallPackagesDialog(RWizardMainForm MainForm, List<string> Packages, Hashtable RequiredByApplications) { throw new NotImplementedException(); }
        public void ShowInstallPackagesDialogCRAN(RWizardMainForm MainForm, List<string> Packages, Hashtable RequiredByApplications) { throw new NotImplementedException(); }
        public void InstallAllScriptPackages(RWizardMainForm MainForm) { throw new NotImplementedException(); }
        public void updateToolStripMenuItem_Click() { throw new NotImplementedException(); }
        public void LoadToolStripMenuItem_Click() { throw new NotImplementedException(); }
        public void UnloadLibrary() { throw new NotImplementedException(); }
    }
}
