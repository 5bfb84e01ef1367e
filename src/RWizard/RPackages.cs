using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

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
        public static void Decompress(FileInfo File) { throw new NotImplementedException(); }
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
