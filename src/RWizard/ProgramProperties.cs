using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace RWizard
{
    /// <summary>
    /// The program's settings. Load and Save keep them in Settings.xml in AppDataPath.
    /// </summary>
    public static class ProgramProperties
    {
        public static string ApplicationStartupPath = "";
        public static bool FirstStart = false;
        public static string AppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/RWizard";

        public static string RPath = "";
        /// <summary>
        /// Folder under which the package manuals and the manual extensions are kept.
        /// </summary>
        public static string ManualBasePath = AppDataPath + "/Manuals";
        public static string Workfolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/RWizard";
        public static string CurrentManualExtension = "_default";
        /// <summary>
        /// Manual extension name -> .manex file.
        /// </summary>
        public static Hashtable ManualExtensions = new Hashtable();
        /// <summary>
        /// Index of the evaluation method (EvaluationMethod order).
        /// </summary>
        public static int EagerParse = 0;
        public static bool CheckNewVersions = true;
        public static bool CheckNewApplications = true;
        public static bool AutoUpdateVariables = true;
        public static bool AutoRepository = true;
        /// <summary>
        /// The CRAN mirror used for installs and manual downloads.
        /// </summary>
        public static string Repository = "https://cloud.r-project.org";
        public static bool UseHook = true;
        public static int FontSize = 10;
        public static string DecimalSeparator = ".";
        public static int DataLimitRows = 1000;
        public static int DataLimitColumns = 100;
        public static bool RequiredPackagesInstalled = false;
        public static bool WindowStyleFill = true;
        public static int WindowSizeX = 1024;
        public static int WindowSizeY = 768;

        public static string RCoreManFolder
        {
            get { return ManualBasePath + "/RCorePackages"; }
        }

        public static string RExtensionPackagesFolder
        {
            get { return ManualBasePath + "/RExtensionPackages"; }
        }

        public static string ManualExtensionsFolder
        {
            get { return ManualBasePath + "/ManualExtensions"; }
        }

        /// <summary>
        /// The current manual extension, unpacked: one folder per package of &lt;topic&gt;.Rd files.
        /// </summary>
        public static string CurrentManualExtensionFolder
        {
            get { return ManualExtensionsFolder + "/_Current"; }
        }

        private static string SettingsFile
        {
            get { return AppDataPath + "/Settings.xml"; }
        }

        /// <summary>
        /// The settings kept in the file: every static field of a simple type but the ones set at
        /// run time.
        /// </summary>
        private static FieldInfo[] StoredFields()
        {
            return Array.FindAll(typeof(ProgramProperties).GetFields(BindingFlags.Public | BindingFlags.Static),
                f => (f.FieldType == typeof(string) || f.FieldType == typeof(int) || f.FieldType == typeof(bool))
                    && f.Name != "ApplicationStartupPath" && f.Name != "FirstStart" && f.Name != "AppDataPath");
        }

        /// <summary>
        /// Reads the settings file when there is one (and FirstStart is false), locates R when RPath
        /// is not a folder, and creates the folders that are missing.
        /// </summary>
        public static void Load(bool FirstStart)
        {
            if (!Directory.Exists(AppDataPath)) Directory.CreateDirectory(AppDataPath);
            if (!FirstStart && File.Exists(SettingsFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(SettingsFile);
                foreach (FieldInfo field in StoredFields())
                {
                    XmlNode node = doc.DocumentElement.SelectSingleNode(field.Name);
                    if (node == null) continue;
                    field.SetValue(null, Convert.ChangeType(node.InnerText, field.FieldType, CultureInfo.InvariantCulture));
                }
            }
            if (RPath == "" || !Directory.Exists(RPath))
            {
                try
                {
                    Version RVersion;
                    RPath = RWizardEngine.GetRPath(out RVersion);
                }
                catch (Exception)
                {
                }
            }
            foreach (string folder in new string[] { Workfolder, ManualBasePath, RCoreManFolder, RExtensionPackagesFolder, ManualExtensionsFolder })
            {
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            }
        }

        public static void Save()
        {
            if (!Directory.Exists(AppDataPath)) Directory.CreateDirectory(AppDataPath);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);
            foreach (FieldInfo field in StoredFields())
            {
                XmlElement element = doc.CreateElement(field.Name);
                element.InnerText = Convert.ToString(field.GetValue(null), CultureInfo.InvariantCulture);
                root.AppendChild(element);
            }
            doc.Save(SettingsFile);
        }

        /// <summary>
        /// Makes the named manual extension current ("_default": none) by unpacking its .manex into
        /// CurrentManualExtensionFolder; with Reload the command reference parses the manuals again.
        /// </summary>
        public static void SetUsedManualExtension(string Name, bool Reload)
        {
            CurrentManualExtension = Name;
            if (Directory.Exists(CurrentManualExtensionFolder)) Directory.Delete(CurrentManualExtensionFolder, true);
            if (ManualExtensions.ContainsKey(Name)) new FastZip().ExtractZip((string)ManualExtensions[Name], CurrentManualExtensionFolder, null);
            if (Reload) GlobalVarClass.MainForm.rCommandReference1.ReloadPackageManuals();
        }
    }
}
