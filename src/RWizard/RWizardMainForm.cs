/*
 * Hosts the RWizard main window around an embedded R engine. The constructor builds the script,
 * output, data, graphics, command-reference and working-directory panes, wires each to the shared
 * RWizardEngine and RPackages objects, and then runs the start-up chores: first-start markers,
 * cache cleanup, application menus and auto-loaded packages. Work that needs a running message
 * loop is handed to one-shot timers, which install whatever sits in the _ToInstall folder and run
 * the first- and second-start setup; ExtractionInProgress keeps these timers from overlapping.
 * Application menus come from version-2 XML via RWABuilder.Core, while old version-1 XML is parsed
 * by hand into a hidden menu and written back out as version 2. A background update check compares
 * a downloaded product list with VCheck marker files.
 */
using Basics;
using GraphMenuUtils;
using RWABuilder.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Rwa = RWABuilder.Core.MenuComponents;
using ViewerType = RWABuilder.Core.MenuComponents.Function.Argument.ViewerType;
using GraphMenuItemData = GraphMenuUtils.GraphicsMenuTable.GraphMenuItemData;

namespace RWizard
{
    public partial class RWizardMainForm : Form
    {
        /// <summary>
        /// The single engine instance, created in the constructor and handed to every pane,
        /// RPackages, function editors and the help handlers. Anything that evaluates R code goes
        /// through this object.
        /// </summary>
        public RWizardEngine RWizard;
        public RCommandReference rCommandReference1;
        public RScripts rScripts1;
        public ROutput rOutput1;
        public RDataUserControl rDataUserControl1;
        public RGraphicWindow rGraphicWindow1;
        public RWorkingDirectoryBrowser rWorkingDirBrowser1;
        /// <summary>
        /// Watches ErrorFile.txt in the roaming RWizard folder. The same object also serves as the
        /// lock that serialises the duplicate-event check in
        /// FileSystemWatcherErrorFile_CreatedChanged.
        /// </summary>
        public FileSystemWatcher FileSystemWatcherErrorFile;

        /// <summary>
        /// Created here, but its Engine, ROut, RScripts and RCommandRef are only assigned partway
        /// through the constructor, so it must not be used before that wiring.
        /// </summary>
        private RPackages RPackages = new RPackages();
        /// <summary>
        /// One-shot timers: each Tick handler stops its own timer first. This lets the constructor
        /// finish and the form appear before the deferred start-up work runs.
        /// </summary>
        private Timer BasePackageDownloadTimer = new Timer();
        private Timer FirstStartTimer = new Timer();
        private Timer SecondStartTimer = new Timer();
        private Timer ExtractorTimer = new Timer();
        private Timer SplashTimer = new Timer();
        private SplashWindow SplashWindow = null;
        /// <summary>
        /// Last write time of the error file that was already reported. Each change is shown once,
        /// even though the watcher may raise both Created and Changed for one write.
        /// </summary>
        private DateTime DT = default(DateTime);
        /// <summary>
        /// True while ExtractorTimer_Tick is installing from _ToInstall. FirstStartTimer_Tick and
        /// SecondStartTimer_Tick keep returning until it is false again, so the package installs
        /// never overlap.
        /// </summary>
        private bool ExtractionInProgress = false;
        private bool _ShowLabels = false;
        /// <summary>
        /// Names of application functions flagged IsDefault. Once a name is in this set,
        /// CreateAppFunction no longer replaces its entry in AppFunctions.
        /// </summary>
        private HashSet<string> DefaultFunctions = new HashSet<string>();
        /// <summary>
        /// The open window size dialog, if any. setWindowSizeToolStripMenuItem_Click closes it
        /// before creating a new one, so at most one is shown.
        /// </summary>
        private WindowSizeDialog WSD = null;

        /// <summary>
        /// Static lists filled by Client_DownloadFileCompleted with display text for newer versions
        /// of installed applications and for applications not installed at all. Both are cleared at
        /// the start of every check.
        /// </summary>
        private static List<string> AvailableUpdates = new List<string>();
        private static List<string> AvailableNewAppliactions = new List<string>();
        /// <summary>
        /// False for the automatic start-up check and set to true by the Help menu check. When
        /// true, the check reports errors and the no-update result and shows both categories
        /// regardless of the preferences. Nothing shown here sets it back to false.
        /// </summary>
        private static bool ShowUpdateMessage = false;
        /// <summary>
        /// Maps a generated command, with spaces removed (or the braced body of a with( call), to
        /// the data string that came with it from the command or function editor.
        /// </summary>
        public static Hashtable DataHashtable = new Hashtable();
        /// <summary>
        /// Registry of application functions by R function name, filled by CreateAppFunction while
        /// the version-2 menus are built.
        /// </summary>
        public static Hashtable AppFunctions = new Hashtable();
        /// <summary>
        /// ExecuteCommandOnce commands already run in this session, compared by exact text. A
        /// command shared by several application functions therefore runs only once.
        /// </summary>
        public static List<string> AlreadyExecuted = new List<string>();

        /// <summary>
        /// Setup order matters: panes are created and docked before the engine exists, the engine
        /// is created after ProgramProperties.Load, and every pane gets its Engine reference before
        /// anything evaluates R code (working folder, manuals, application libraries, auto-load
        /// packages).
        /// </summary>
        public RWizardMainForm(SplashWindow SplashWindow)
        {
            InitializeComponent();
            Teltatro.J.WriteToConsole = false;
            Teltatro.J.WriteToFile = false;
            this.SplashWindow = SplashWindow;
            // Stored before ProgramProperties.Load, which runs further down and may depend on it.
            ProgramProperties.ApplicationStartupPath = Application.StartupPath;

            // Reparents the wait panel from splitContainer3.Panel1 to the form itself. This lets
            // ShowWait lay it over every pane and keep it visible while splitContainer1 is
            // disabled.
            panelWait.Parent = this;
            panelWait.BringToFront();
            panelWait.Hide();

            // Created first because the RCommandReference constructor takes it as an argument.
            rDataUserControl1 = new RDataUserControl();
            rCommandReference1 = new RCommandReference(this, rDataUserControl1);
            rScripts1 = new RScripts();
            rScripts1.MainForm = this;
            rOutput1 = new ROutput();
            rGraphicWindow1 = new RGraphicWindow();
            rWorkingDirBrowser1 = new RWorkingDirectoryBrowser();
            rWorkingDirBrowser1.MainForm = this;

            rCommandReference1.Dock = DockStyle.Fill;
            rCommandReference1.Location = new Point(0, 0);
            rCommandReference1.Name = "rCommandReference1";
            rCommandReference1.Size = new Size(261, 100);
            rCommandReference1.TabIndex = 0;
            rCommandReference1.WaitStatusChanged += rCommandReference1_WaitStatusChanged;
            rCommandReference1.HelpRequested += rCommandReference1_HelpRequested;
            rCommandReference1.PanelWidthChange += rCommandReference1_PanelWidthChange;
            rCommandReference1.BackColor = Color.White;

            rScripts1.Dock = DockStyle.Fill;
            rScripts1.Location = new Point(0, 0);
            rScripts1.Name = "rScripts1";
            rScripts1.Size = new Size(669, 381);
            rScripts1.TabIndex = 0;

            rOutput1.Dock = DockStyle.Fill;
            rOutput1.Location = new Point(0, 0);
            rOutput1.Name = "rOutput1";
            rOutput1.Size = new Size(669, 325);
            rOutput1.TabIndex = 0;

            rDataUserControl1.Dock = DockStyle.Fill;
            rDataUserControl1.Location = new Point(0, 0);
            rDataUserControl1.Name = "rDataUserControl1";
            rDataUserControl1.Size = new Size(343, 383);
            rDataUserControl1.TabIndex = 0;

            rGraphicWindow1.Dock = DockStyle.Fill;
            rGraphicWindow1.Location = new Point(0, 0);
            rGraphicWindow1.Name = "rGraphicWindow1";
            rGraphicWindow1.Size = new Size(343, 323);
            rGraphicWindow1.TabIndex = 0;

            rWorkingDirBrowser1.Dock = DockStyle.Fill;
            rWorkingDirBrowser1.Location = new Point(0, 0);
            rWorkingDirBrowser1.Name = "rWorkingDirBrowser1";
            rWorkingDirBrowser1.Size = new Size(343, 323);
            rWorkingDirBrowser1.TabIndex = 0;

            // Layout: graphics under the data grid on the right, scripts above output in the
            // centre, the command reference in splitContainer1.Panel1 and the working-directory
            // browser in splitContainer5.Panel2. Both of those panels start collapsed through the
            // designer, so these two panes are hidden until the View or Search menus open them.
            splitContainer4.Panel2.Controls.Add(rGraphicWindow1);
            splitContainer1.Panel1.Controls.Add(rCommandReference1);
            splitContainer3.Panel1.Controls.Add(rScripts1);
            splitContainer3.Panel2.Controls.Add(rOutput1);
            splitContainer4.Panel1.Controls.Add(rDataUserControl1);
            splitContainer5.Panel2.Controls.Add(rWorkingDirBrowser1);

            GlobalVarClass.SetMainForm(this);

            // _Config beside the executable holds marker files: FirstStart.txt, SecondStart.txt
            // and AutoLoadPackages.txt. Their presence drives the start-up branches below.
            string configFolder = Application.StartupPath + "/_Config";
            if (!Directory.Exists(configFolder))
            {
                Directory.CreateDirectory(configFolder);
            }

            // FirstStart.txt turns this launch into the first start only when a network is
            // available. The marker is then deleted, or renamed to .old if deletion fails, so the
            // next launch is a normal one. Without a network the marker stays, and the next launch
            // tries the first-start setup again.
            if (File.Exists(configFolder + "/FirstStart.txt"))
            {
                bool networkAvailable = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
                if (!networkAvailable)
                {
                    MessageBox.Show("Internet connection is required to complete the installation of RWizard");
                    ProgramProperties.FirstStart = false;
                }
                else
                {
                    ProgramProperties.FirstStart = true;
                    try
                    {
                        File.Delete(configFolder + "/FirstStart.txt");
                    }
                    catch (Exception)
                    {
                        File.Move(configFolder + "/FirstStart.txt", configFolder + "/FirstStart.txt.old");
                    }
                }
            }
            else
            {
                ProgramProperties.FirstStart = false;
            }

            // Copies Rlapack.dll from the R installation found by RWizardEngine.GetRPath into the
            // startup folder when it is absent there. Any failure, including R not being found,
            // only produces a warning, and start-up continues.
            if (!File.Exists(Application.StartupPath + "/Rlapack.dll"))
            {
                try
                {
                    Version rVersion;
                    string rPath = RWizardEngine.GetRPath(out rVersion);
                    File.Copy(rPath + "/Rlapack.dll", Application.StartupPath + "/Rlapack.dll");
                }
                catch (Exception)
                {
                    MessageBox.Show("Cannot find dll \"Rlapack.dll\"" + Environment.NewLine + "Please got to your R folder and manually copy the \"Rlapack.dll\" file to the RWizard folder.", "Warning: dll missing!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            System.Threading.Thread.Sleep(500);
            // Loads the settings. The first-start flag is passed so that Load can take the
            // first-start path.
            ProgramProperties.Load(ProgramProperties.FirstStart);
            rCommandReference1.SetSearchSites();

            // Clears leftover .png and .csv files from the app data folder. A file that cannot be
            // deleted, for example because it is locked, is skipped silently.
            foreach (string imageFile in Directory.GetFiles(ProgramProperties.AppDataPath, "*.png"))
            {
                try
                {
                    File.Delete(imageFile);
                }
                catch (Exception)
                {
                }
            }
            foreach (string csvFile in Directory.GetFiles(ProgramProperties.AppDataPath, "*.csv"))
            {
                try
                {
                    File.Delete(csvFile);
                }
                catch (Exception)
                {
                }
            }

            // The engine gets the R path from the settings that were just loaded and writes its
            // output to rOutput1.
            this.RWizard = new RWizardEngine(ProgramProperties.RPath, rOutput1, "C:\\Northwind\\AutoExecuteFolder");
            this.RWizard.GraphicWindow = rGraphicWindow1;
            this.RWizard.OutputWindow = rOutput1;
            this.RWizard.RScripts1 = rScripts1;
            this.RWizard.RWorkingDirBrowser = rWorkingDirBrowser1;
            this.RWizard.WaitStatusChanged += rCommandReference1_WaitStatusChanged;

            rScripts1.Engine = this.RWizard;
            rScripts1.ROutput = rOutput1;
            rScripts1.rDataUC = rDataUserControl1;
            rScripts1.RCommandReference = rCommandReference1;
            rScripts1.rGraphicWindow = rGraphicWindow1;
            // Opens the first, empty tab named Script1, so that CurrentScriptTextBox is never null
            // for the handlers that insert code.
            rScripts1.AddNewScript("", "Script1", "");
            // The handler is attached before SelectedIndex is set. Setting the stored EagerParse
            // index therefore fires it and gives rScripts1 the matching EvaluationMethod, for
            // example 1 becomes Eager.
            rScripts1.toolStripComboBoxEvalMethod.SelectedIndexChanged += toolStripComboBoxEvalMethod_SelectedIndexChanged;
            rScripts1.toolStripComboBoxEvalMethod.SelectedIndex = ProgramProperties.EagerParse;

            rDataUserControl1.Engine = this.RWizard;
            rDataUserControl1.RScripts = rScripts1;
            rDataUserControl1.RWizardMain = this;
            rGraphicWindow1.Engine = this.RWizard;
            rOutput1.Engine = this.RWizard;
            rOutput1.MainForm = this;
            rOutput1.rPackages = this.RPackages;

            rCommandReference1.RCorePackagesManualFolder = ProgramProperties.RCoreManFolder;
            rCommandReference1.RExtensionPackagesManualFolder = ProgramProperties.RExtensionPackagesFolder;
            rCommandReference1.CommandCreated += rCommandReference1_CommandCreated;
            rCommandReference1.RWizardEngine = this.RWizard;

            this.RPackages.Engine = this.RWizard;
            this.RPackages.ROut = rOutput1;
            this.RPackages.RScripts = rScripts1;
            this.RPackages.RCommandRef = rCommandReference1;

            // Goes through the property setter, which also pushes the value to
            // rCommandReference1.ShowTitleLabel.
            ShowLabels = true;
            ChangeFont();
            this.RWizard.setWorkingFolder(ProgramProperties.Workfolder);
            rCommandReference1.LoadPackageManuals();

            // Old version-1 application XML in Applications is converted only if no file with the
            // same name, compared trimmed and case-insensitively, exists in ApplicationsV2. For
            // example, Applications/Foo.xml is skipped when ApplicationsV2/foo.xml exists.
            string applicationsFolder = Application.StartupPath + "/Applications";
            string applicationsV2Folder = Application.StartupPath + "/ApplicationsV2";
            if (Directory.Exists(applicationsFolder))
            {
                string[] oldApplicationFiles = Directory.GetFiles(applicationsFolder, "*.xml");
                List<string> filesToConvert = new List<string>();
                if (Directory.Exists(applicationsV2Folder))
                {
                    List<string> convertedNames = new List<string>();
                    foreach (string convertedFile in Directory.GetFiles(applicationsV2Folder, "*.xml"))
                    {
                        convertedNames.Add(FileNameOf(convertedFile).ToLowerInvariant().Trim());
                    }
                    foreach (string oldFile in oldApplicationFiles)
                    {
                        string oldName = FileNameOf(oldFile).ToLowerInvariant().Trim();
                        if (convertedNames.Contains(oldName))
                        {
                            continue;
                        }
                        filesToConvert.Add(oldFile);
                    }
                }
                else
                {
                    foreach (string oldFile in oldApplicationFiles) filesToConvert.Add(oldFile);
                }

                if (filesToConvert.Count > 0)
                {
                    MessageBox.Show("Some old application XML files have been detected that are not yet converted to the new format. Those files will be converted now.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    foreach (string oldFile in filesToConvert)
                    {
                        string applicationName = "";
                        try
                        {
                            string fileName = FileNameOf(oldFile);
                            // Removes the four-character extension, so "Foo.xml" becomes the menu
                            // caption "Foo".
                            applicationName = fileName.Substring(0, fileName.Length - 4);
                            ToolStripMenuItem applicationMenu = new ToolStripMenuItem(applicationName);
                            rWizardApplicationsToolStripMenuItem.DropDownItems.Add(applicationMenu);
                            // The old file is parsed into the hidden version-1 menu. That menu is
                            // only used as the source for ConvertXMLV1ToV2 below.
                            LoadApplicationXMLFile(oldFile, applicationMenu);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Error parsing \"" + applicationName + ".xml\"." + Environment.NewLine + "Application will not be loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    string imageErrors = "";
                    // Turns entries that carry image information into graphic tables before the
                    // menu tree is written out. Any image files that are missing are collected and
                    // reported in one message.
                    ReplaceImageEntriesInMenue(rWizardApplicationsToolStripMenuItem, ref imageErrors);
                    if (imageErrors != "")
                    {
                        MessageBox.Show(imageErrors);
                    }
                    // Writes every application under the version-1 menu as a version-2 file into
                    // ApplicationsV2. The loop below then picks these files up in the same
                    // start-up.
                    ConvertXMLV1ToV2(applicationsV2Folder);
                }
            }

            // Each version-2 file gets its own submenu. The design name returned by
            // LoadApplicationXMLFileV2 is also loaded as an R package with library(). A failure in
            // either step shows an error and moves on to the next file.
            if (Directory.Exists(applicationsV2Folder))
            {
                foreach (string applicationFile in Directory.GetFiles(applicationsV2Folder, "*.xml"))
                {
                    string applicationName = "";
                    try
                    {
                        string fileName = FileNameOf(applicationFile);
                        applicationName = fileName.Substring(0, fileName.Length - 4);
                        ToolStripMenuItem applicationMenu = new ToolStripMenuItem(applicationName);
                        rWizardApplicationsV2ToolStripMenuItem.DropDownItems.Add(applicationMenu);
                        string packageName = LoadApplicationXMLFileV2(applicationFile, applicationMenu);
                        this.RWizard.EvaluateIntern("library(" + packageName + ")");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error parsing \"" + applicationName + ".xml\"." + Environment.NewLine + "Application will not be loaded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }

            // The install and uninstall entries are added after all application submenus, so they
            // always sit at the bottom behind a separator.
            rWizardApplicationsV2ToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem installUninstallMenu = new ToolStripMenuItem("Install/Uninstall application");
            ToolStripMenuItem installMenu = new ToolStripMenuItem("Install new application");
            ToolStripMenuItem uninstallMenu = new ToolStripMenuItem("Uninstall application");
            installMenu.Click += installNewApplicationToolStripMenuItem_Click;
            uninstallMenu.Click += uninstallNewApplicationToolStripMenuItem_Click;
            installUninstallMenu.DropDownItems.Add(installMenu);
            installUninstallMenu.DropDownItems.Add(uninstallMenu);
            rWizardApplicationsV2ToolStripMenuItem.DropDownItems.Add(installUninstallMenu);

            // The version-1 menu is also hidden through the designer; here it is disabled as well
            // when no old files were loaded into it.
            if (rWizardApplicationsToolStripMenuItem.DropDownItems.Count == 0)
            {
                rWizardApplicationsToolStripMenuItem.Enabled = false;
            }

            // Processing of _ToInstall starts 1.5 seconds after construction, once the message
            // loop is running, so that the wait panel and install dialogs can be shown.
            ExtractorTimer.Interval = 1500;
            ExtractorTimer.Tick += ExtractorTimer_Tick;
            ExtractorTimer.Start();

            // On the first start the full setup runs from FirstStartTimer. Otherwise only the core
            // package manuals are checked: if any of the thirteen base package folders is missing
            // under RCoreManFolder, the downloader is scheduled.
            if (ProgramProperties.FirstStart)
            {
                FirstStartTimer.Interval = 1000;
                FirstStartTimer.Tick += FirstStartTimer_Tick;
                FirstStartTimer.Start();
            }
            else
            {
                string[] corePackages = { "base", "compiler", "datasets", "graphics", "grDevices", "methods", "parallel", "splines", "stats", "stats4", "tcltk", "tools", "utils" };
                if (!corePackages.All(package => Directory.Exists(ProgramProperties.RCoreManFolder + "/" + package)))
                {
                    BasePackageDownloadTimer.Interval = 1000;
                    BasePackageDownloadTimer.Tick += BasePackageDownloadTimer_Tick;
                    BasePackageDownloadTimer.Start();
                }
            }

            installPackagesRequiredByRWizardToolStripMenuItem.Visible = true;

            // Manual extensions are *.manex files keyed by the part of the file name before its
            // first dot, so "RWizard.v2.manex" is stored under "RWizard". A later file with the
            // same key replaces an earlier one.
            Hashtable manualExtensions = new Hashtable();
            if (Directory.Exists(ProgramProperties.ManualExtensionsFolder))
            {
                foreach (string extensionFile in Directory.GetFiles(ProgramProperties.ManualExtensionsFolder, "*.manex"))
                {
                    string extensionName = new FileInfo(extensionFile).Name.Split('.')[0];
                    manualExtensions[extensionName] = extensionFile;
                }
            }
            ProgramProperties.ManualExtensions = manualExtensions;
            // On the first start the "RWizard" extension is chosen if it exists and "_default"
            // otherwise. On later starts the saved extension is re-applied. The false argument is
            // also passed this way by ApplyPreferences' counterpart only when nothing changed
            // there.
            if (ProgramProperties.FirstStart)
            {
                if (manualExtensions.ContainsKey("RWizard")) ProgramProperties.SetUsedManualExtension("RWizard", false);
                else ProgramProperties.SetUsedManualExtension("_default", false);
            }
            else
            {
                ProgramProperties.SetUsedManualExtension(ProgramProperties.CurrentManualExtension, false);
            }

            // Removes vif.txt from the work folder at start-up; a failure to delete it is ignored.
            if (File.Exists(ProgramProperties.Workfolder + "\\vif.txt"))
            {
                try
                {
                    File.Delete(ProgramProperties.Workfolder + "\\vif.txt");
                }
                catch (Exception)
                {
                }
            }

            // The splash window is hidden only now, after the slow start-up steps. Errors while
            // hiding it are ignored.
            try
            {
                if (SplashWindow != null)
                {
                    SplashWindow.Hide();
                    SplashWindow.Temporizador.Stop();
                }
            }
            catch (Exception)
            {
            }

            // Both Created and Changed go to one handler, which drops repeats by write time. The
            // folder must already exist, because FileSystemWatcher's constructor rejects a missing
            // directory.
            string errorFileFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/RWizard";
            FileSystemWatcherErrorFile = new FileSystemWatcher(errorFileFolder, "ErrorFile.txt");
            FileSystemWatcherErrorFile.Created += FileSystemWatcherErrorFile_CreatedChanged;
            FileSystemWatcherErrorFile.Changed += FileSystemWatcherErrorFile_CreatedChanged;
            FileSystemWatcherErrorFile.EnableRaisingEvents = true;

            // CheckForUpdates only starts a task, so this catch sees only failures to start that
            // task. Failures inside the download surface through Client_DownloadFileCompleted.
            if (ProgramProperties.CheckNewVersions || ProgramProperties.CheckNewApplications)
            {
                try
                {
                    CheckForUpdates();
                }
                catch (Exception)
                {
                    MessageBox.Show("Update check failed.");
                }
            }

            // SecondStart.txt is written by FirstStartTimer_Tick just before it exits. On the
            // following launch this timer imports fonts and then deletes the marker.
            if (File.Exists(configFolder + "/SecondStart.txt"))
            {
                SecondStartTimer.Interval = 1000;
                SecondStartTimer.Tick += SecondStartTimer_Tick;
                SecondStartTimer.Start();
            }

            // Each line of AutoLoadPackages.txt, as written by
            // autoLoadPackagesToolStripMenuItem_Click, is loaded with library() in file order.
            if (File.Exists(configFolder + "/AutoLoadPackages.txt"))
            {
                List<string> autoLoadPackages = Teltatro.JFile.ReadTextFile2(configFolder + "/AutoLoadPackages.txt");
                foreach (string package in autoLoadPackages)
                {
                    this.RWizard.EvaluateIntern("library(" + package + ")");
                }
            }

            rWorkingDirBrowser1.UpdateWorkingDirectory();
            rDataUserControl1.toolStripButtonRefresh.Visible = !ProgramProperties.AutoUpdateVariables;

            // When the window is not set to fill, the main split container is undocked and given
            // the saved fixed size.
            if (!ProgramProperties.WindowStyleFill)
            {
                splitContainer1.Dock = DockStyle.None;
                splitContainer1.Width = ProgramProperties.WindowSizeX;
                splitContainer1.Height = ProgramProperties.WindowSizeY;
            }
        }

        /// <summary>
        /// Returns the text after the last slash or backslash: "C:\\a/b.xml" gives "b.xml". A path
        /// with no separator comes back whole, and a path ending in a separator gives an empty
        /// string.
        /// </summary>
        private static string FileNameOf(string path)
        {
            string[] parts = path.Split(new char[] { '/', '\\' });
            return parts[parts.Length - 1];
        }

        /// <summary>
        /// Reads one package name per line from listFile. Each line is trimmed of spaces and line
        /// breaks, blank lines are skipped, backslashes become slashes, and names already present
        /// are not added twice. Passing null for manuals collects package names only.
        /// </summary>
        private static void AddPackageNames(string listFile, List<string> packages, List<string> manuals)
        {
            foreach (string line in Helper.ReadTextFile2(listFile))
            {
                string name = line.Trim(new char[] { '\r', '\n', ' ' });
                if (name == "")
                {
                    continue;
                }
                name = name.Replace('\\', '/');
                if (!packages.Contains(name)) packages.Add(name);
                if (manuals != null && !manuals.Contains(name)) manuals.Add(name);
            }
        }

        /// <summary>
        /// Moves each processed file into _Installed, replacing a file of the same name there. A
        /// file that fails to move is left where it is, and the next pass over _ToInstall will pick
        /// it up again.
        /// </summary>
        private static void MoveToInstalledFolder(IEnumerable<string> files)
        {
            foreach (string file in files)
            {
                string target = ProgramProperties.RExtensionPackagesFolder + "/_Installed/" + FileNameOf(file);
                try
                {
                    if (File.Exists(target)) File.Delete(target);
                    File.Move(file, target);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs once after start-up and works in three stages over _ToInstall: package names from
        /// .txt lists, local .zip packages, then manuals (names from the lists plus any .tar.gz
        /// files). Each stage moves its files to _Installed. If a package install fails, the method
        /// returns early, the later stages are skipped and their files stay in _ToInstall.
        /// </summary>
        private void ExtractorTimer_Tick(object sender, EventArgs e)
        {
            ExtractorTimer.Stop();
            ExtractionInProgress = true;
            List<string> packages = new List<string>();
            List<string> manuals = new List<string>();
            string toInstallFolder = ProgramProperties.RExtensionPackagesFolder + "/_ToInstall";

            // One archive with a fixed name is deleted before processing, so it is never installed
            // from this folder.
            if (File.Exists(toInstallFolder + "/KnowBR_1,6.zip"))
            {
                try
                {
                    File.Delete(toInstallFolder + "/KnowBR_1,6.zip");
                }
                catch (Exception)
                {
                }
            }

            if (Directory.Exists(toInstallFolder))
            {
                bool packagesInstalled = false;
                // The whole form is disabled while installing. Every exit path, both the failure
                // returns and the normal end, re-enables it and hides the wait panel.
                this.Enabled = false;
                if (!Directory.Exists(ProgramProperties.RExtensionPackagesFolder + "/_Installed"))
                {
                    Directory.CreateDirectory(ProgramProperties.RExtensionPackagesFolder + "/_Installed");
                }

                string[] listFiles = Directory.GetFiles(toInstallFolder, "*.txt");
                foreach (string listFile in listFiles)
                {
                    AddPackageNames(listFile, packages, manuals);
                }
                if (packages.Count > 0)
                {
                    SetWaitInfo("Installing packages.");
                    ShowWait();
                    bool failed = false;
                    this.RPackages.InstallLibraries(packages, false, this, true, ref failed, false);
                    if (failed)
                    {
                        this.Enabled = true;
                        HideWait();
                        ExtractionInProgress = false;
                        return;
                    }
                    packagesInstalled = true;
                }
                // The packages list is reused for the .zip paths. The manuals list is kept, so
                // names read from the .txt lists also have their manuals installed in the third
                // stage.
                packages.Clear();
                MoveToInstalledFolder(listFiles);

                string[] zipFiles = Directory.GetFiles(toInstallFolder, "*.zip");
                foreach (string zipFile in zipFiles)
                {
                    string package = zipFile.Replace('\\', '/');
                    if (!packages.Contains(package)) packages.Add(package);
                }
                if (packages.Count > 0)
                {
                    SetWaitInfo("Installing packages.");
                    ShowWait();
                    bool failed = false;
                    this.RPackages.InstallLibraries(packages, false, this, true, ref failed, false);
                    if (failed)
                    {
                        this.Enabled = true;
                        HideWait();
                        ExtractionInProgress = false;
                        return;
                    }
                    packagesInstalled = true;
                }
                MoveToInstalledFolder(zipFiles);

                string[] manualFiles = Directory.GetFiles(toInstallFolder, "*.tar.gz");
                manuals.AddRange(manualFiles);
                // Manual entries are package names from the lists and .tar.gz paths; both go to
                // InstallManuals against the CRAN base URL.
                if (manuals.Count > 0) this.RPackages.InstallManuals(manuals, global::RWizard.RPackages.CranBaseURL, false, this);
                MoveToInstalledFolder(manualFiles);

                // A restart is asked for only when something was actually installed and this is
                // not the first start; the first-start flow ends with its own restart prompt.
                if (packagesInstalled && !ProgramProperties.FirstStart)
                {
                    MessageBox.Show("RWizard has to close now. Please restart for completing the installation.", "Information", MessageBoxButtons.OK);
                    try
                    {
                        Application.Exit();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            this.Enabled = true;
            HideWait();
            ExtractionInProgress = false;
        }

        /// <summary>
        /// Shows the core-manual downloader modally with a 0 by 0 size, so it does its work without
        /// a visible window, and the main form waits until it closes.
        /// </summary>
        private void BasePackageDownloadTimer_Tick(object sender, EventArgs e)
        {
            BasePackageDownloadTimer.Stop();
            RCorePackagesDownloader downloader = new RCorePackagesDownloader(rCommandReference1, this);
            downloader.Size = new Size(0, 0);
            downloader.ShowDialog();
        }

        /// <summary>
        /// Returns at once. CheckVersionsTask1 runs on a task and only starts the download; the
        /// result is handled later in Client_DownloadFileCompleted.
        /// </summary>
        public void CheckForUpdates()
        {
            Task updateTask = new Task(CheckVersionsTask1);
            updateTask.Start();
        }

        /// <summary>
        /// Clears both result lists and starts an asynchronous download of the update list into the
        /// app data folder. Errors raised while starting are reported only when ShowUpdateMessage
        /// is set.
        /// </summary>
        private static void CheckVersionsTask1()
        {
            AvailableUpdates.Clear();
            AvailableNewAppliactions.Clear();
            try
            {
                using (WebClient client = new WebClient())
                {
                    Uri updateUri = new Uri("http://www.rwizard-home.example/RWizard/UpdateCheck_Rwizard_Applications.xml");
                    client.DownloadFileCompleted += Client_DownloadFileCompleted;
                    client.DownloadFileAsync(updateUri, ProgramProperties.AppDataPath + "/UpdateCheck_Rwizard_Applications.xml");
                }
            }
            catch (Exception ex)
            {
                if (ShowUpdateMessage) MessageBox.Show(ex.Message, "Error while looking for update.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Compares the downloaded product list with what is installed. A download error is
        /// reported only for manual checks, and an empty file ends the check without a message.
        /// </summary>
        private static void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (ShowUpdateMessage) MessageBox.Show(e.Error.Message, "Error while looking for update.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                string updateFile = ProgramProperties.AppDataPath + "/UpdateCheck_Rwizard_Applications.xml";
                if (new FileInfo(updateFile).Length == 0L) return;
                List<UIProduct> products = Helper.ParseUpdateXMLFile(updateFile);

                Dictionary<string, Version> installedVersions = new Dictionary<string, Version>();
                // Installed versions come from empty marker files named "<App>_v<version>.txt",
                // which InstallApplication writes. For "Foo_v1.2.txt" the split on '_' gives "Foo"
                // and "v1.2.txt", and Substring(1, length - 5) leaves "1.2".
                string versionCheckFolder = Application.StartupPath + "/ApplicationsV2/VCheck";
                if (Directory.Exists(versionCheckFolder))
                {
                    foreach (string versionFile in Directory.GetFiles(versionCheckFolder, "*.txt"))
                    {
                        try
                        {
                            string[] nameParts = new FileInfo(versionFile).Name.Split('_');
                            // A name with more or fewer than one underscore, or a second part not
                            // starting with v or V, is skipped. An unparsable version is dropped
                            // by the catch.
                            if (nameParts.Length != 2)
                            {
                                continue;
                            }
                            string applicationName = nameParts[0];
                            if (!nameParts[1].StartsWith("v") && !nameParts[1].StartsWith("V"))
                            {
                                continue;
                            }
                            Version version = new Version(nameParts[1].Substring(1, nameParts[1].Length - 5));
                            Version known;
                            // When several marker files exist for one application, the highest
                            // version is kept.
                            if (!installedVersions.TryGetValue(applicationName, out known) || version > known)
                            {
                                installedVersions[applicationName] = version;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                Dictionary<string, Version> latestVersions = new Dictionary<string, Version>();
                Dictionary<string, string> descriptions = new Dictionary<string, string>();
                // For each product, the highest number among its versions and their updates is
                // kept as the latest version. The description follows: product, then a non-empty
                // version description, then the description of any update that raises the maximum.
                foreach (UIProduct product in products)
                {
                    string productName = product.Name;
                    descriptions[productName] = product.Description;
                    foreach (UIVersion productVersion in product.Versions)
                    {
                        if (productVersion.Description != "") descriptions[productName] = productVersion.Description;
                        string number = productVersion.Number;
                        // Version needs at least major.minor, so a bare "3" is read as "3.0".
                        if (!number.Contains('.')) number += ".0";
                        Version version = new Version(number);
                        Version known;
                        if (!latestVersions.TryGetValue(productName, out known) || version > known)
                        {
                            latestVersions[productName] = version;
                        }
                        foreach (UIUpdate update in productVersion.Updates)
                        {
                            Version updateVersion = new Version(update.Number);
                            if (!latestVersions.TryGetValue(productName, out known) || updateVersion > known)
                            {
                                latestVersions[productName] = updateVersion;
                                descriptions[productName] = update.Description;
                            }
                        }
                    }
                }

                // An installed application whose marker version is older than the latest goes to
                // AvailableUpdates. A product with no marker at all goes to
                // AvailableNewAppliactions. An installed application that is up to date adds
                // nothing.
                foreach (KeyValuePair<string, Version> latest in latestVersions)
                {
                    string productName = latest.Key;
                    Version version = latest.Value;
                    string description = descriptions[productName];
                    if (installedVersions.ContainsKey(productName))
                    {
                        if (installedVersions[productName] < version)
                        {
                            if (description != null) AvailableUpdates.Add(productName + ": Version" + version.ToString() + Environment.NewLine + description + Environment.NewLine + Environment.NewLine);
                            else AvailableUpdates.Add(productName + ": Version" + version.ToString() + Environment.NewLine + Environment.NewLine);
                        }
                    }
                    else
                    {
                        if (description != null) AvailableNewAppliactions.Add(productName + Environment.NewLine + description + Environment.NewLine + Environment.NewLine);
                        else AvailableNewAppliactions.Add(productName + Environment.NewLine + Environment.NewLine + Environment.NewLine);
                    }
                }

                if (AvailableUpdates.Count + AvailableNewAppliactions.Count == 0)
                {
                    if (ShowUpdateMessage)
                    {
                        MessageBox.Show("No update or new application available.");
                    }
                    return;
                }

                // A manual check always shows the dialog with both lists. An automatic check shows
                // it only if a category the user opted into in the preferences has entries, and
                // passes those flags on.
                bool showInformation = true;
                if (!ShowUpdateMessage)
                {
                    showInformation = false;
                    if (ProgramProperties.CheckNewVersions && AvailableUpdates.Count > 0) showInformation = true;
                    if (ProgramProperties.CheckNewApplications && AvailableNewAppliactions.Count > 0) showInformation = true;
                }
                if (showInformation)
                {
                    UpdateInformation information;
                    if (ShowUpdateMessage)
                    {
                        information = new UpdateInformation(AvailableUpdates, AvailableNewAppliactions, true, true);
                    }
                    else
                    {
                        information = new UpdateInformation(AvailableUpdates, AvailableNewAppliactions, ProgramProperties.CheckNewVersions, ProgramProperties.CheckNewApplications);
                    }
                    information.ShowDialog();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error parsing UpdateXML", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the R error file in the output window. Nothing happens while console output is
        /// disabled. A repeated event with an unchanged write time is dropped under the lock,
        /// because the watcher raises events on a worker thread and often twice per write. The
        /// message itself is marshalled to the UI thread with Invoke.
        /// </summary>
        private void FileSystemWatcherErrorFile_CreatedChanged(object sender, FileSystemEventArgs e)
        {
            if (!RConsole.ConsoleOutputEnabled) return;
            FileInfo errorFile = new FileInfo(e.FullPath);
            lock (FileSystemWatcherErrorFile)
            {
                if (DT == errorFile.LastWriteTime) return;
                RWizardEngine.bErrorOcurred = true;
                DT = errorFile.LastWriteTime;
            }
            try
            {
                rOutput1.Invoke(rOutput1.ErrorMessageDelegate, new object[] { e.FullPath, Color.Red });
            }
            catch (Exception)
            {
            }
        }

        private void SplashTimer_Tick(object sender, EventArgs e)
        {
            SplashTimer.Stop();
        }

        /// <summary>
        /// Maps the path of each package list already moved to _Installed to the package names it
        /// contains. An absent _Installed folder gives an empty table.
        /// </summary>
        private Hashtable GetPackagesRequiredByApplications()
        {
            Hashtable requiredPackages = new Hashtable();
            string installedFolder = ProgramProperties.RExtensionPackagesFolder + "/_Installed";
            if (!Directory.Exists(installedFolder)) return requiredPackages;
            foreach (string listFile in Directory.GetFiles(installedFolder, "*.txt"))
            {
                List<string> packages = new List<string>();
                AddPackageNames(listFile, packages, null);
                requiredPackages[listFile] = packages;
            }
            return requiredPackages;
        }

        /// <summary>
        /// Keeps ticking every second until extraction is finished, then stops and asks once. On
        /// Yes it installs the packages RWizard needs and the core manuals, writes SecondStart.txt
        /// so the next launch imports fonts, and exits. On No nothing is installed;
        /// ProgramProperties.FirstStart stays set for this session.
        /// </summary>
        private void FirstStartTimer_Tick(object sender, EventArgs e)
        {
            if (ExtractionInProgress) return;
            FirstStartTimer.Stop();
            List<string> requiredPackages = global::RWizard.RPackages.GetPackagesRequiredByRWizard();
            DialogResult answer = MessageBox.Show("This is the first time RWizard launches. The base package manuals and some extension packages have to be installed in order to use all funcionalities of RWizard.", "Information", MessageBoxButtons.YesNo);
            if (answer == DialogResult.Yes)
            {
                SetWaitInfo("Downloading and installing package manuals.");
                ShowWait();
                this.Enabled = false;
                this.RPackages.ShowInstallPackagesDialog(this, requiredPackages, new Hashtable());
                RCorePackagesDownloader downloader = new RCorePackagesDownloader(rCommandReference1, this);
                downloader.Size = new Size(0, 0);
                downloader.ShowDialog();
                ProgramProperties.RequiredPackagesInstalled = true;
                File.Create(Application.StartupPath + "/_Config/SecondStart.txt").Close();
                MessageBox.Show("RWizard has to close now. Please restart for completing the installation of fonts.", "Information", MessageBoxButtons.OK);
                try
                {
                    Application.Exit();
                }
                catch (Exception)
                {
                }
                this.Enabled = true;
                HideWait();
            }
        }

        /// <summary>
        /// Waits for extraction like FirstStartTimer_Tick. It then imports system fonts through the
        /// extrafont package and removes the marker, so the import happens only on the launch after
        /// the first start.
        /// </summary>
        private void SecondStartTimer_Tick(object sender, EventArgs e)
        {
            if (ExtractionInProgress) return;
            SecondStartTimer.Stop();
            ShowWait();
            SetWaitInfo("Importing fonts - please be patient");
            this.RWizard.EvaluateIntern("library(extrafont)");
            this.RWizard.EvaluateIntern("font_import(prompt = FALSE)");
            HideWait();
            File.Delete(Application.StartupPath + "/_Config/SecondStart.txt");
        }

        /// <summary>
        /// Lets the command reference resize its own panel by moving splitContainer1's splitter.
        /// </summary>
        private void rCommandReference1_PanelWidthChange(object sender, int NewWidth)
        {
            splitContainer1.SplitterDistance = NewWidth;
        }

        /// <summary>
        /// Command[0] is the package and Command[1] the help topic. The package is attached, the
        /// help object is stored in a temporary variable, printed so it appears in the output, and
        /// the variable is removed again.
        /// </summary>
        private void rCommandReference1_HelpRequested(object sender, string[] Command)
        {
            this.RWizard.EvaluateIntern("library(" + Command[0] + ")");
            this.RWizard.EvaluateIntern("HELP_RETURN99 <- help(" + Command[1] + ")");
            this.RWizard.EvaluateIntern("print(HELP_RETURN99)");
            this.RWizard.EvaluateIntern("rm(HELP_RETURN99)");
        }

        /// <summary>
        /// Both the command reference and the engine raise this. Three elements mean a status text
        /// in wArgs[2]; any other length carries a show/hide flag in wArgs[1].
        /// </summary>
        private void rCommandReference1_WaitStatusChanged(object sender, object[] wArgs)
        {
            if (wArgs.Length == 3)
            {
                SetWaitInfo((string)wArgs[2]);
            }
            else
            {
                bool wait = (bool)wArgs[1];
                if (wait) ShowWait();
                else HideWait();
            }
        }

        /// <summary>
        /// Shows a separate threaded wait form with the current info text, for callers that must
        /// keep the UI thread busy.
        /// </summary>
        public void ShowWaitParallel()
        {
            WaitformThreaded.ShowWaitForm("Please wait...", labelWaitInfo.Text, this, false, false);
        }

        public void HideWaitParallel()
        {
            WaitformThreaded.CloseWaitForm(this);
        }

        /// <summary>
        /// Disables the panes and centres the panel horizontally, with its bottom edge at the
        /// form's vertical middle. With an 800 by 600 form and the 368 by 144 panel it lands at
        /// (216, 156). DoEvents paints it at once, because the caller usually blocks the UI thread
        /// next.
        /// </summary>
        public void ShowWait()
        {
            splitContainer1.Enabled = false;
            panelWait.Location = new Point(this.Width / 2 - panelWait.Width / 2, this.Height / 2 - panelWait.Height);
            panelWait.Show();
            panelWait.BringToFront();
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the info text so the next ShowWait does not show stale status, then re-enables
        /// the panes.
        /// </summary>
        public void HideWait()
        {
            panelWait.Hide();
            labelWaitInfo.Text = "";
            Application.DoEvents();
            splitContainer1.Enabled = true;
        }

        /// <summary>
        /// Re-centres the label after its auto-sized width changes. With the 368-wide panel and a
        /// 120-wide label its left edge becomes 124, and the vertical position is kept.
        /// </summary>
        public void SetWaitInfo(string Text)
        {
            labelWaitInfo.Text = Text;
            labelWaitInfo.AutoSize = true;
            labelWaitInfo.Location = new Point(panelWait.Width / 2 - labelWaitInfo.Width / 2, labelWaitInfo.Location.Y);
            Application.DoEvents();
        }

        private void toolStripButtonNewScript_Click(object sender, EventArgs e)
        {
            rScripts1.AddNewScript();
        }

        /// <summary>
        /// Splices code in at the caret, then moves the caret to the start of the line after the
        /// inserted text. position first points at the last inserted character; the scan goes
        /// forward to the next newline and one past it. Example: text "ab\ncd", caret 0, code "x\n"
        /// gives "x\nab\ncd"; position 1 is already '\n', so the caret ends at 2, before "ab". Near
        /// the end of the text a newline is appended and the caret goes to the end.
        /// </summary>
        private void InsertIntoCurrentScript(string code)
        {
            SyntaxRichTextBox scriptBox = rScripts1.CurrentScriptTextBox;
            int position = scriptBox.SelectionStart;
            string before = scriptBox.Text.Substring(0, position);
            string after = scriptBox.Text.Substring(position);
            scriptBox.Text = before + code + after;
            position += code.Length - 1;
            if (!(position < scriptBox.Text.Length - 1))
            {
                scriptBox.Text += "\n";
                position = scriptBox.Text.Length;
            }
            else
            {
                while (scriptBox.Text[position] != '\n')
                {
                    position++;
                    if (!(position < scriptBox.Text.Length - 1))
                    {
                        break;
                    }
                }
                position++;
                if (!(position < scriptBox.Text.Length - 1)) position = scriptBox.Text.Length;
            }
            scriptBox.SelectionStart = position;
        }

        /// <summary>
        /// C has four elements (pre-command, library, data, command) for a function call, or two
        /// (data set name, library) for a data set.
        /// </summary>
        private void rCommandReference1_CommandCreated(object sender, string[] C)
        {
            if (C.Length == 4)
            {
                string preCommand = C[0];
                string library = C[1];
                string data = C[2];
                string command = C[3];
                string dataKey = command;
                // For a with( call the key is the braced block with carriage returns removed. For
                // "with(d, {\r\n plot(x) \r\n})" this gives "{\nplot(x)\n}" once spaces are
                // stripped below. FnEditor_CommandCreated builds a different key for the same
                // command.
                if (command.Contains("with("))
                {
                    int start = command.IndexOf('{');
                    int end = command.LastIndexOf('}');
                    dataKey = command.Substring(start, end - start + 1).Trim();
                    dataKey = dataKey.Replace("\r", "");
                }
                DataHashtable[dataKey.Replace(" ", "")] = data;

                string code = command;
                if (!string.IsNullOrWhiteSpace(preCommand)) code = preCommand + code;
                string insertion;
                // library(...) is inserted in front of the code unless the script already has that
                // call right after a line break, or the library is one of the engine's defaults. A
                // library call on the script's very first line has no preceding line break and so
                // does not count.
                if (rScripts1.CurrentScriptTextBox.Text.Contains(Environment.NewLine + "library(" + library + ")") || this.RWizard.DefaultLibraries.Contains(library))
                {
                    insertion = code;
                }
                else
                {
                    insertion = Environment.NewLine + "library(" + library + ")" + Environment.NewLine + code + Environment.NewLine;
                }
                InsertIntoCurrentScript(insertion);
            }
            else
            {
                string dataSet = C[0];
                string library = C[1];
                string insertion;
                if (rScripts1.CurrentScriptTextBox.Text.Contains(Environment.NewLine + "library(" + library + ")") || this.RWizard.DefaultLibraries.Contains(library))
                {
                    insertion = "data(" + dataSet + ")" + Environment.NewLine;
                }
                else
                {
                    insertion = Environment.NewLine + "library(" + library + ")" + Environment.NewLine + "data(" + dataSet + ")" + Environment.NewLine;
                }
                InsertIntoCurrentScript(insertion);
            }
            // Marks the script as changed, enables undo and rechecks line sizes, because the text
            // was replaced wholesale by InsertIntoCurrentScript.
            rScripts1.CurrentScriptChanged();
            rScripts1.toolStripButtonUndo.Enabled = true;
            rScripts1.CurrentScriptTextBox.CheckLineSize();
        }

        private void openScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.LoadScriptClicked();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.SaveScriptClicked();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.SaveScriptAsClicked();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// True when s contains only spaces, '\n' and '\r', so an empty string counts as empty.
        /// Tabs and any other whitespace make it non-empty.
        /// </summary>
        private bool IsEmpty(string s)
        {
            foreach (char character in s)
            {
                if (character != ' ' && character != '\n' && character != '\r') return false;
            }
            return true;
        }

        /// <summary>
        /// Asks about every non-empty tab whose flag pageInfo[1] is set; page.Tag holds the name,
        /// that modified flag and the file path. Yes saves with Windows line endings, through a
        /// save dialog when there is no path yet; cancelling that dialog loses the changes but
        /// closing continues. Cancel in the question stops the whole close before R is shut down.
        /// </summary>
        private void RWizardMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (RichTextBox scriptBox in rScripts1.ScriptTextBoxes)
            {
                if (IsEmpty(scriptBox.Text))
                {
                    continue;
                }
                TabPage page = (TabPage)scriptBox.Tag;
                object[] pageInfo = (object[])page.Tag;
                if (!(bool)pageInfo[1])
                {
                    continue;
                }
                string scriptName = page.Text.Trim('*');
                DialogResult answer = MessageBox.Show("Script \"" + scriptName + "\" is not saved yet. If you want to save it now click 'yes', otherwise the changes will be lost", "Warning!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (answer == DialogResult.Yes)
                {
                    string scriptPath = (string)pageInfo[2];
                    if (scriptPath != "")
                    {
                        string text = scriptBox.Text.Replace("\n", "\r\n");
                        Helper.WriteToTextFile(scriptPath, text);
                    }
                    else
                    {
                        string targetPath = Helper.DoSaveFileDialog(ProgramProperties.Workfolder, "R Scripts(*.R)|*.r|Text Documents(*.txt)|*.txt|All Files(*.*)|*.*", scriptName + ".r");
                        if (targetPath != "")
                        {
                            string text = scriptBox.Text.Replace("\n", "\r\n");
                            Helper.WriteToTextFile(targetPath, text);
                        }
                    }
                }
                else if (answer == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Runs only when closing goes ahead: R graphics windows are closed, then the engine,
            // then the settings are saved.
            CloseRGraphicWindow();
            this.RWizard.Close();
            ProgramProperties.Save();

            // Caches the manual lists from the command reference to RManuals.sav when no cache
            // exists. Installing a manual from a .tar.gz deletes this cache, so it is rebuilt on
            // the next close.
            if (!Helper.FileExists(ProgramProperties.AppDataPath + "/RManuals.sav"))
            {
                List<RPackage> corePackages = new List<RPackage>();
                foreach (RPackage package in rCommandReference1.listBoxRCorePackages.Items) corePackages.Add(package);
                List<RPackage> extensionPackages = new List<RPackage>();
                foreach (RPackage package in rCommandReference1.listBoxExtensionPackages.Items) extensionPackages.Add(package);
                Helper.SaveObjectToFile(ProgramProperties.AppDataPath + "/RManuals.sav", new object[] { corePackages, extensionPackages });
            }
        }

        public bool ShowLabels
        {
            get
            {
                return _ShowLabels;
            }
            set
            {
                _ShowLabels = value;
                rCommandReference1.ShowTitleLabel = _ShowLabels;
            }
        }

        /// <summary>
        /// Applies the saved font size to the four text-heavy panes; the graphics and directory
        /// panes are left unchanged.
        /// </summary>
        public void ChangeFont()
        {
            rScripts1.SetFont(ProgramProperties.FontSize);
            rDataUserControl1.SetFont(ProgramProperties.FontSize);
            rCommandReference1.SetFont(ProgramProperties.FontSize);
            rOutput1.SetFont(ProgramProperties.FontSize);
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings change only when the dialog ends with OK; any other result discards the
            // edits.
            PreferencesForm preferences = NewPreferencesForm();
            if (preferences.ShowDialog() != DialogResult.OK) return;
            ApplyPreferences(preferences);
        }

        /// <summary>
        /// The Preferences dialog filled from the settings.
        /// </summary>
        public PreferencesForm NewPreferencesForm()
        {
            PreferencesForm preferences = new PreferencesForm(this, ProgramProperties.CurrentManualExtension);
            preferences.radioButtonMirrorAutoSelect.Checked = ProgramProperties.AutoRepository;
            preferences.checkBoxCheckApps.Checked = ProgramProperties.CheckNewApplications;
            preferences.checkBoxCheckUpdates.Checked = ProgramProperties.CheckNewVersions;
            preferences.checkBoxAutoUpdateVars.Checked = ProgramProperties.AutoUpdateVariables;
            preferences.labelDataPath.Text = ProgramProperties.Workfolder.Replace('/', '\\');
            preferences.labelPackageManualsBaseFolder.Text = ProgramProperties.ManualBasePath.Replace('/', '\\');
            // The checkbox means an external graphics window, so it is shown as the inverse of
            // UseHook. ApplyPreferences inverts it back.
            preferences.checkBoxExternGraphicWindow.Checked = !ProgramProperties.UseHook;
            preferences.numericUpDownFontSize.Value = ProgramProperties.FontSize;
            preferences.labelRVersion.Text = ProgramProperties.RPath.Replace('/', '\\');
            preferences.checkBoxShowLabels.Checked = ShowLabels;
            preferences.comboBoxEvalMethodPro.SelectedIndex = rScripts1.toolStripComboBoxEvalMethod.SelectedIndex;
            preferences.comboBoxDecimalSeparator.SelectedItem = ProgramProperties.DecimalSeparator.ToString();
            // If the stored separator is not among the combo items, the first item is selected.
            // ApplyPreferences can then always read SelectedItem.
            if (preferences.comboBoxDecimalSeparator.SelectedIndex == -1) preferences.comboBoxDecimalSeparator.SelectedIndex = 0;
            preferences.numericUpDownDataLimit.Value = ProgramProperties.DataLimitRows;
            preferences.numericUpDownDataLimitColumns.Value = ProgramProperties.DataLimitColumns;
            preferences.textBoxRepositary.Text = ProgramProperties.Repository;
            return preferences;
        }

        /// <summary>
        /// Takes the settings from the Preferences dialog ended with OK.
        /// </summary>
        public void ApplyPreferences(PreferencesForm preferences)
        {
            // Applies the values in an order the side effects depend on. The manual extension is
            // switched only when one is selected and it differs from the current one. Setting the
            // evaluation combo fires its handler, which updates rScripts1.EvaluationMethod. Fonts,
            // the working folder and the directory browser are refreshed only when their values
            // actually changed.
            ProgramProperties.AutoUpdateVariables = preferences.checkBoxAutoUpdateVars.Checked;
            ProgramProperties.AutoRepository = preferences.radioButtonMirrorAutoSelect.Checked;
            ProgramProperties.Repository = preferences.textBoxRepositary.Text;
            ProgramProperties.CheckNewApplications = preferences.checkBoxCheckApps.Checked;
            ProgramProperties.CheckNewVersions = preferences.checkBoxCheckUpdates.Checked;
            ProgramProperties.DecimalSeparator = preferences.comboBoxDecimalSeparator.SelectedItem.ToString();
            if (preferences.comboBoxManualExtensions.SelectedIndex != -1)
            {
                string manualExtension = preferences.comboBoxManualExtensions.SelectedItem.ToString();
                if (manualExtension != ProgramProperties.CurrentManualExtension)
                {
                    ProgramProperties.SetUsedManualExtension(manualExtension, true);
                }
            }
            rScripts1.toolStripComboBoxEvalMethod.SelectedIndex = preferences.comboBoxEvalMethodPro.SelectedIndex;
            ProgramProperties.EagerParse = preferences.comboBoxEvalMethodPro.SelectedIndex;
            ShowLabels = preferences.checkBoxShowLabels.Checked;
            if (ProgramProperties.FontSize != (int)preferences.numericUpDownFontSize.Value)
            {
                ProgramProperties.FontSize = (int)preferences.numericUpDownFontSize.Value;
                ChangeFont();
            }
            // The label shows backslashes, so it is converted back to slashes before being
            // compared with the stored folder. Without that the folder would look changed every
            // time.
            string workFolder = preferences.labelDataPath.Text.Replace('\\', '/');
            if (workFolder != ProgramProperties.Workfolder)
            {
                ProgramProperties.Workfolder = workFolder;
                this.RWizard.setWorkingFolder(ProgramProperties.Workfolder);
                rWorkingDirBrowser1.UpdateWorkingDirectory();
            }
            ProgramProperties.UseHook = !preferences.checkBoxExternGraphicWindow.Checked;
            ProgramProperties.ManualBasePath = preferences.labelPackageManualsBaseFolder.Text.Replace('\\', '/');
            ProgramProperties.RPath = preferences.labelRVersion.Text.Replace('\\', '/');
            ProgramProperties.DataLimitRows = (int)preferences.numericUpDownDataLimit.Value;
            ProgramProperties.DataLimitColumns = (int)preferences.numericUpDownDataLimitColumns.Value;
            // The manual folders are read from ProgramProperties again after ManualBasePath is
            // stored, so the command reference uses the current locations.
            rCommandReference1.RCorePackagesManualFolder = ProgramProperties.RCoreManFolder;
            rCommandReference1.RExtensionPackagesManualFolder = ProgramProperties.RExtensionPackagesFolder;
            rDataUserControl1.toolStripButtonRefresh.Visible = !ProgramProperties.AutoUpdateVariables;
        }

        private void installToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.RPackages == null) return;
            this.RPackages.ShowInstallPackagesDialogCRAN(this, new List<string>(), new Hashtable());
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.RPackages == null) return;
            this.RPackages.updateToolStripMenuItem_Click();
        }

        private void LoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.RPackages == null) return;
            this.RPackages.LoadToolStripMenuItem_Click();
        }

        /// <summary>
        /// Refuses to act on an empty script. After installing it flags the function tree for a
        /// rebuild, because the new packages may add functions.
        /// </summary>
        private void insallAllPackagesInScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.RPackages == null) return;
            if (rScripts1.CurrentScriptTextBox.Text == "")
            {
                MessageBox.Show("Current script is empty.", "Information");
            }
            else
            {
                this.RPackages.InstallAllScriptPackages(this);
                rScripts1.FnTreeNeedsUpdate = true;
            }
        }

        /// <summary>
        /// Tag holds the folder, and the executable is expected there under the item's caption plus
        /// .exe. A missing file is reported instead of started.
        /// </summary>
        private void LaunchRWizardApplication_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string folder = (string)item.Tag;
            string executable = folder + "\\" + item.Text + ".exe";
            if (!File.Exists(executable))
            {
                MessageBox.Show(executable + " not found.");
            }
            else
            {
                Process.Start(new ProcessStartInfo(executable));
            }
        }

        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            rScripts1.Copy_Click(this, new EventArgs());
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.Paste_Click(this, new EventArgs());
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }

        private void rWizardWebSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("xdg-open", "http://www.rwizard-home.example/RWizard");
        }

        /// <summary>
        /// Installs a package manual from a local .tar.gz. Seven characters are removed for the
        /// package name, so "abc_1.0.tar.gz" gives "abc_1.0". The archive is copied into the
        /// extension folder unless it is already there, compared case-insensitively. It is
        /// decompressed to a .tar next to it and extracted there, both archives are deleted, and
        /// the manual list and its cache are refreshed.
        /// </summary>
        private void installPackageManualFromLocaltargzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sourceFile = Helper.DoOpenFileDialog("", "(.tar.gz archives)|*.tar.gz", "");
            if (sourceFile == "") return;
            ShowWait();
            string fileName = FileNameOf(sourceFile);
            string packageName = fileName.Substring(0, fileName.Length - 7);
            string targetFile = ProgramProperties.RExtensionPackagesFolder + "/" + fileName;
            sourceFile = sourceFile.Replace('\\', '/');
            targetFile = targetFile.Replace('\\', '/');
            if (sourceFile.ToLowerInvariant() != targetFile.ToLowerInvariant())
            {
                File.Copy(sourceFile, targetFile, true);
            }
            global::RWizard.RPackages.Decompress(new FileInfo(ProgramProperties.RExtensionPackagesFolder + "/" + fileName));
            Helper.ExtractTar(ProgramProperties.RExtensionPackagesFolder + "/" + packageName + ".tar", ProgramProperties.RExtensionPackagesFolder);
            File.Delete(ProgramProperties.RExtensionPackagesFolder + "/" + packageName + ".tar.gz");
            File.Delete(ProgramProperties.RExtensionPackagesFolder + "/" + packageName + ".tar");
            rCommandReference1.LoadExtensionPackages();
            if (Helper.FileExists(ProgramProperties.AppDataPath + "/RManuals.sav"))
            {
                File.Delete(ProgramProperties.AppDataPath + "/RManuals.sav");
            }
            HideWait();
            rScripts1.FnTreeNeedsUpdate = true;
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonUndo_Click(sender, e);
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonRedo_Click(sender, e);
        }

        private void findReplaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonSearchReplace_Click(sender, e);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonSelectAll_Click(sender, e);
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            if (rOutput1 != null) rOutput1.Clear();
        }

        private void toolStripButtonCommandoRef_Click(object sender, EventArgs e)
        {
            rCommandReference1.LoadPackageManuals();
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }

        private void toolStripButtonShowHideParseTree_Click(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonShowHideParseTree_Click(sender, e);
        }

        /// <summary>
        /// The combo order is fixed: 0 Parse, 1 Eager, 2 RGui, 3 ScriptMode. The same index is
        /// stored as EagerParse. Any other index leaves the method unchanged.
        /// </summary>
        private void toolStripComboBoxEvalMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (rScripts1.toolStripComboBoxEvalMethod.SelectedIndex)
            {
                case 0:
                    rScripts1.EvaluationMethod = EvaluationMethod.Parse;
                    break;
                case 1:
                    rScripts1.EvaluationMethod = EvaluationMethod.Eager;
                    break;
                case 2:
                    rScripts1.EvaluationMethod = EvaluationMethod.RGui;
                    break;
                case 3:
                    rScripts1.EvaluationMethod = EvaluationMethod.ScriptMode;
                    break;
            }
        }

        private void toolStripButtonExe_Click(object sender, EventArgs e)
        {
            rScripts1.Execute_Click(sender, e);
        }

        private void undoToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonUndo_Click(sender, e);
        }

        private void redoToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonRedo_Click(sender, e);
        }

        private void findReplaceToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonSearchReplace_Click(sender, e);
        }

        private void selectAllToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            rScripts1.toolStripButtonSelectAll_Click(sender, e);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rScripts1.Cut_Click(sender, e);
        }

        private void manualExtensionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManualExtensions2 manualExtensions = new ManualExtensions2();
            manualExtensions.ShowDialog();
        }

        /// <summary>
        /// The wait panel is shown before the file dialog, so both the cancel path and the normal
        /// end must hide it. The package name drops four characters and everything from the first
        /// underscore: "foo_1.2.zip" gives "foo". If that package is installed, it is detached and
        /// removed before the file is installed.
        /// </summary>
        private void installPackageFromLocalzipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetWaitInfo("installing package from local .zip file");
            ShowWait();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "*.zip;*.tar.gz|*.zip;*.tar.gz";
            dialog.InitialDirectory = ProgramProperties.Workfolder.Replace('/', '\\');
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                HideWait();
                return;
            }
            FileInfo packageFile = new FileInfo(dialog.FileName);
            string packageName = packageFile.Name.Substring(0, packageFile.Name.Length - 4);
            int versionSeparator = packageName.IndexOf("_");
            if (versionSeparator != -1)
            {
                packageName = packageName.Substring(0, versionSeparator);
            }
            List<string> installedPackages = GetInstalledPackages();
            if (installedPackages.Contains(packageName))
            {
                SetWaitInfo("detach package " + packageName);
                this.RWizard.Evaluate("detach(\"package:" + packageName + "\")", true, true, rOutput1);
                SetWaitInfo("uninstalling package " + packageName);
                this.RWizard.Evaluate("remove.packages(\"" + packageName + "\")", true, true, rOutput1);
            }
            this.RWizard.Evaluate("install.packages(\"" + dialog.FileName.Replace('\\', '/') + "\")", true, true, rOutput1);
            HideWait();
        }

        /// <summary>
        /// Clears any text typed into the combo, so only the listed methods can be chosen.
        /// </summary>
        private void toolStripComboBoxEvalMethod_TextChanged(object sender, EventArgs e)
        {
            rScripts1.toolStripComboBoxEvalMethod.Text = "";
        }

        /// <summary>
        /// Walks the menu tree. A level where any item carries the image array is rebuilt as a
        /// single graphic table. Every item at such a level is expected to carry the six-element
        /// array written by ReadFunction: function, image, tooltip, width, height and minimum
        /// columns. Deeper levels are visited only while no image item has been found at the
        /// current one.
        /// </summary>
        public void ReplaceImageEntriesInMenue(ToolStripMenuItem MenueNode, ref string sErrors)
        {
            bool hasImageEntries = false;
            foreach (object item in MenueNode.DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.Tag is object[])
                {
                    hasImageEntries = true;
                    break;
                }
                ReplaceImageEntriesInMenue(menuItem, ref sErrors);
            }
            if (!hasImageEntries) return;

            int itemHeight = 200;
            int itemWidth = 250;
            int numColumns = 1;
            List<GraphMenuItemData> entries = new List<GraphMenuItemData>();
            for (int i = 0; i < MenueNode.DropDownItems.Count; i++)
            {
                object[] entryInfo = (object[])MenueNode.DropDownItems[i].Tag;
                string imageFile = (string)entryInfo[1];
                string toolTip = (string)entryInfo[2];
                int imageWidth = int.Parse(entryInfo[3].ToString());
                int imageHeight = int.Parse(entryInfo[4].ToString());
                int minColumns = int.Parse(entryInfo[5].ToString());
                // The table starts at 200, 250 and one column. Any entry whose value differs from
                // its default overrides the setting, and a later entry wins over an earlier one.
                if (imageWidth != 200) itemHeight = imageWidth;
                if (imageHeight != 250) itemWidth = imageHeight;
                if (minColumns != 1) numColumns = minColumns;
                // Image paths are relative to the startup folder. A missing image is added to
                // sErrors and its entry is left out instead of stopping the whole menu.
                imageFile = Application.StartupPath + "/" + imageFile;
                if (!File.Exists(imageFile))
                {
                    sErrors = sErrors + "Canno't find " + imageFile + " for graphical menu" + Environment.NewLine;
                }
                else
                {
                    entries.Add(new GraphMenuItemData(imageFile, toolTip, entryInfo[0]));
                }
            }
            // The original items are replaced by the table. Clicks on its images reach AppFn_Click
            // with GraphMenuItemData, whose Tag is the application function.
            MenueNode.DropDownItems.Clear();
            GraphicsMenuTable table = GraphicsMenuTable.AddGraphMenuTable(MenueNode, entries);
            table.SetClickEvent(AppFn_Click);
            table.ItemHeight = itemHeight;
            table.ItemWidth = itemWidth;
            table.NumColumns = numColumns;
            table.MargenTotal = 20;
            table.SizeMode = GraphicsMenuTable.SizeModeStyle.StrechImage;
        }

        /// <summary>
        /// Builds the menu from a version-2 design and returns its Name, which the constructor
        /// loads as an R package. A missing file gives an empty string and adds no items.
        /// </summary>
        public string LoadApplicationXMLFileV2(string XMLFile, ToolStripMenuItem Menu)
        {
            if (!File.Exists(XMLFile)) return "";
            MenuDesign design = MenuDesign.LoadFromFile(XMLFile);
            AddToMenu(((Rwa.Menu)design.Root).MenuComponents, Menu);
            return design.Name;
        }

        /// <summary>
        /// Copies a version-2 function definition into the runtime RWizardApplicationsFunction that
        /// the function editor uses, and registers it in AppFunctions.
        /// </summary>
        private RWizardApplicationsFunction CreateAppFunction(Rwa.Function function)
        {
            RWizardApplicationsFunction appFunction = new RWizardApplicationsFunction();
            appFunction.Name = function.Name;
            appFunction.DataHeader = function.DataHeader;
            appFunction.HasData = function.HasData;
            appFunction.ExampleData = function.ExampleData;
            appFunction.StartColumn = function.StartColumn;
            appFunction.EndColumn = function.EndColumn;
            appFunction.PDF = function.PDFName;
            // A page other than 1 is appended after a '$', so "guide.pdf" with page 4 becomes
            // "guide.pdf$4". WriteFunctionToXML splits this form back apart.
            if (function.PDFPageNumber != 1) appFunction.PDF = appFunction.PDF + "$" + function.PDFPageNumber.ToString();

            // The pre-command text is split on line breaks, and blank lines are dropped, so each
            // remaining line becomes one entry in PreCommands.
            foreach (string line in function.PreCommand.Split(new char[] { '\n', '\r' }))
            {
                string command = line.Trim(new char[] { ' ', '\n', '\r' });
                if (string.IsNullOrWhiteSpace(command))
                {
                    continue;
                }
                appFunction.PreCommands.Add(command.Trim());
            }
            foreach (string command in function.PreProgramOnce) appFunction.ExecuteCommandOnce.Add(command);

            foreach (Rwa.Function.Argument argument in function.RegularArgumentList)
            {
                if (argument.IsDataArgument) appFunction.DataArguments.Add(argument.Name);
                if (argument.IsRequired) appFunction.RequiredArguments.Add(argument.Name);
                if (argument.IsReadOnly) appFunction.ReadOnlyArguments.Add(argument.Name);
                if (!string.IsNullOrWhiteSpace(argument.Value))
                {
                    appFunction.ArgumentsToSet.Add(new KeyValuePair<string, string>(argument.Name, argument.Value));
                }
                RWizardApplicationGenericArgument genericArgument = new RWizardApplicationGenericArgument();
                genericArgument.Name = argument.Name;
                genericArgument.SecondValueField = argument.DependsFrom;
                genericArgument.RemoveQutos = argument.RemoveQuotationMarks;
                // The viewer enum is turned into the string names the editor expects. ValueSet
                // also carries its values and the multiselect flag, and any other viewer only
                // produces a warning.
                switch (argument.Viewer)
                {
                    case ViewerType.None:
                        genericArgument.Viewer = "";
                        break;
                    case ViewerType.TaxTree:
                        genericArgument.Viewer = "TaxTree";
                        break;
                    case ViewerType.Map:
                        genericArgument.Viewer = "Map";
                        break;
                    case ViewerType.DataColumns:
                        genericArgument.Viewer = "DataColumnsViewer";
                        break;
                    case ViewerType.DataValues:
                        genericArgument.Viewer = "DataValuesViewer";
                        break;
                    case ViewerType.ColorPicker:
                        genericArgument.Viewer = "ColorPicker";
                        break;
                    case ViewerType.FontPicker:
                        genericArgument.Viewer = "FontPicker";
                        break;
                    case ViewerType.ValueSet:
                        genericArgument.Viewer = "ValueSet";
                        ArrayList values = new ArrayList();
                        foreach (string value in argument.ValueSet) values.Add(value);
                        genericArgument.PosibleValues = new ArgumentPossibleValues(argument.AllowMultiselect, values);
                        break;
                    default:
                        MessageBox.Show("Warning: " + argument.Viewer.ToString() + " not yet implemented.");
                        break;
                }
                genericArgument.AllowMultiSelect = argument.AllowMultiselect;
                appFunction.Arguments.Add(genericArgument);
            }

            foreach (Rwa.Function.CallArgument callArgument in function.FunctionCallsArgumentList)
            {
                RWizardApplicationsFunctionFunctionArgument functionArgument = new RWizardApplicationsFunctionFunctionArgument();
                RWizardApplicationsFunction calledFunction = new RWizardApplicationsFunction();
                calledFunction.Name = callArgument.FunctionName;
                calledFunction.Variant = callArgument.Variant;
                foreach (Rwa.Function.CallArgument.Arg arg in callArgument.ArgumentList)
                {
                    if (arg.IsReadOnly) calledFunction.ReadOnlyArguments.Add(arg.Name);
                    if (!string.IsNullOrWhiteSpace(arg.Value))
                    {
                        calledFunction.ArgumentsToSet.Add(new KeyValuePair<string, string>(arg.Name, arg.Value));
                    }
                }
                functionArgument.Name = callArgument.Name;
                functionArgument.Function = calledFunction;
                appFunction.FunctionArguments.Add(functionArgument);
            }

            // The first function marked default owns its name. For example, a default "plot"
            // followed by a non-default "plot" keeps the default one; a non-default followed by a
            // default is replaced once, and the name is then locked.
            if (!DefaultFunctions.Contains(appFunction.Name)) AppFunctions[appFunction.Name] = appFunction;
            if (function.IsDefault) DefaultFunctions.Add(appFunction.Name);
            return appFunction;
        }

        /// <summary>
        /// Adds one menu item per design component, recursing into submenus. The type checks are
        /// independent, so a component adds items for every type it matches. A graphic entry
        /// standing directly in a menu adds nothing.
        /// </summary>
        private void AddToMenu(ReadOnlyCollection<MenuComponent> MenuComponents, ToolStripMenuItem Menu)
        {
            foreach (object component in MenuComponents)
            {
                if (component is Rwa.RegularMenu)
                {
                    Rwa.RegularMenu regularMenu = (Rwa.RegularMenu)component;
                    ToolStripMenuItem subMenu = new ToolStripMenuItem(regularMenu.Name);
                    AddToMenu(regularMenu.MenuComponents, subMenu);
                    Menu.DropDownItems.Add(subMenu);
                }
                if (component is Rwa.Separator)
                {
                    Menu.DropDownItems.Add(new ToolStripSeparator());
                }
                if (component is Rwa.PdfFile)
                {
                    Rwa.PdfFile pdfFile = (Rwa.PdfFile)component;
                    ToolStripMenuItem pdfItem = new ToolStripMenuItem(pdfFile.Name);
                    pdfItem.Tag = pdfFile.FileName;
                    pdfItem.Click += MenueItemPDFLink_Click;
                    Menu.DropDownItems.Add(pdfItem);
                }
                if (component is Rwa.Function)
                {
                    Rwa.Function function = (Rwa.Function)component;
                    RWizardApplicationsFunction appFunction = CreateAppFunction(function);
                    string caption = function.Caption;
                    if (string.IsNullOrWhiteSpace(caption)) caption = function.Name;
                    ToolStripMenuItem functionItem = new ToolStripMenuItem(caption);
                    functionItem.Click += AppFn_Click;
                    functionItem.Tag = appFunction;
                    Menu.DropDownItems.Add(functionItem);
                }
                if (component is Rwa.GraphicEntry)
                {
                    Console.WriteLine("Stop");
                }
                if (component is Rwa.GraphicMenu)
                {
                    Console.WriteLine("Stop");
                    Rwa.GraphicMenu graphicMenu = (Rwa.GraphicMenu)component;
                    ToolStripMenuItem graphicMenuItem = new ToolStripMenuItem(graphicMenu.Name);
                    List<GraphMenuItemData> entries = new List<GraphMenuItemData>();
                    // Every entry of a graphic menu becomes an image in a table. Image paths are
                    // resolved under the Graphs folder where InstallApplication copies them, and
                    // each entry's function is registered through CreateAppFunction.
                    foreach (Rwa.GraphicEntry entry in graphicMenu.MenuComponents)
                    {
                        RWizardApplicationsFunction appFunction = CreateAppFunction(entry.Function);
                        entries.Add(new GraphMenuItemData(Application.StartupPath + "/Graphs/" + entry.ImagePath, entry.ImageToolTip, appFunction));
                    }
                    GraphicsMenuTable table = GraphicsMenuTable.AddGraphMenuTable(graphicMenuItem, entries);
                    table.SetClickEvent(AppFn_Click);
                    // The design's image width goes to ItemHeight and its height to ItemWidth.
                    // ReplaceImageEntriesInMenue and WriteToXMLNew use the same pairing, so values
                    // stay the same across conversion and loading.
                    table.ItemHeight = graphicMenu.ImageWidth;
                    table.ItemWidth = graphicMenu.ImageHeight;
                    table.NumColumns = graphicMenu.MinimumNumberOfColumns;
                    table.MargenTotal = 20;
                    table.SizeMode = GraphicsMenuTable.SizeModeStyle.StrechImage;
                    Menu.DropDownItems.Add(graphicMenuItem);
                }
            }
        }

        /// <summary>
        /// Opens a graphic menu window for the GraphicMenu stored in the item's Tag at the cursor
        /// position, then moves the cursor over it.
        /// </summary>
        private void NewItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            Rwa.GraphicMenu graphicMenu = (Rwa.GraphicMenu)item.Tag;
            Console.WriteLine(graphicMenu.ToString());
            GraphMenu2 graphMenu = new GraphMenu2(this, graphicMenu);
            graphMenu.Location = Cursor.Position;
            SetCursorOverControl(graphMenu);
            graphMenu.Show();
        }

        /// <summary>
        /// Converts the control's location with this form's PointToScreen and adds half of its
        /// size, then puts the cursor at that point.
        /// </summary>
        private void SetCursorOverControl(Control control)
        {
            Point center = this.PointToScreen(control.Location);
            center.Offset(control.Width / 2, control.Height / 2);
            Cursor.Position = center;
        }

        /// <summary>
        /// Parses a version-1 application file into Menu. The nesting level starts at 1 and is
        /// shared by reference across the recursive DoRead calls.
        /// </summary>
        public void LoadApplicationXMLFile(string XMLFile, ToolStripMenuItem Menu)
        {
            if (!File.Exists(XMLFile)) return;
            XmlReaderSettings settings = new XmlReaderSettings();
            using (XmlReader reader = XmlReader.Create(XMLFile, settings))
            {
                int level = 1;
                DoRead(reader, Menu, ref level);
                reader.Close();
            }
        }

        /// <summary>
        /// Recursive reader for MenueEntry nesting. The first attribute of an element is its
        /// caption. An entry one level below this call is added to CurrentMenue and becomes
        /// lastMenu; a deeper one goes under lastMenu and recurses. Trace from level 1: A goes to
        /// level 2 under the root, B to 3 under A and recurses with start 3, C at 4 goes under B.
        /// Closing C gives 3, closing B gives 2 (start - 1) so the call returns, and closing A
        /// gives 1.
        /// </summary>
        public void DoRead(XmlReader reader, ToolStripMenuItem CurrentMenue, ref int Level)
        {
            ToolStripMenuItem lastMenu = CurrentMenue;
            int startLevel = Level;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    string elementName = reader.Name;
                    reader.MoveToNextAttribute();
                    string attributeValue = reader.Value;

                    if (elementName == "MenueEntry")
                    {
                        Level = Level + 1;
                        ToolStripMenuItem entryItem = new ToolStripMenuItem(attributeValue);
                        // Slots are image, tooltip, width, height and minimum columns, with
                        // defaults 200, 250 and 1. The array becomes the Tag only when an Image
                        // attribute is present, which is how ReplaceImageEntriesInMenue later
                        // recognises image entries.
                        object[] imageInfo = new object[5];
                        imageInfo[2] = 200;
                        imageInfo[3] = 250;
                        imageInfo[4] = 1;
                        reader.MoveToNextAttribute();
                        // Reads the remaining attributes after the caption. The do-while body runs
                        // once even without a second attribute; the reader then still sits on the
                        // caption, whose name matches none of the cases.
                        do
                        {
                            string value = reader.Value;
                            switch (reader.Name)
                            {
                                case "Image":
                                    imageInfo[0] = value;
                                    break;
                                case "ImageTooltip":
                                    imageInfo[1] = value;
                                    break;
                                case "ImageWidth":
                                    imageInfo[2] = value;
                                    break;
                                case "ImageHeight":
                                    imageInfo[3] = value;
                                    break;
                                case "MinNumberColumns":
                                    imageInfo[4] = value;
                                    break;
                            }
                        } while (reader.MoveToNextAttribute());
                        if (imageInfo[0] != null)
                        {
                            entryItem.Tag = imageInfo;
                        }
                        if (Level == startLevel + 1)
                        {
                            CurrentMenue.DropDownItems.Add(entryItem);
                            lastMenu = entryItem;
                        }
                        else
                        {
                            lastMenu.DropDownItems.Add(entryItem);
                            DoRead(reader, entryItem, ref Level);
                        }
                    }
                    else if (elementName == "Separator")
                    {
                        CurrentMenue.DropDownItems.Add(new ToolStripSeparator());
                    }
                    else if (elementName == "PDF")
                    {
                        ToolStripMenuItem pdfItem = new ToolStripMenuItem(attributeValue);
                        pdfItem.Tag = attributeValue;
                        pdfItem.Click += MenueItemPDFLink_Click;
                        CurrentMenue.DropDownItems.Add(pdfItem);
                    }
                    else if (elementName == "Function")
                    {
                        // A function attaches to the most recent entry at this level, so its
                        // element must follow the MenueEntry it belongs to.
                        ReadFunction(reader, lastMenu);
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "MenueEntry")
                    {
                        Level = Level - 1;
                        if (Level == startLevel - 1) return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads a version-1 Function element into a runtime function and attaches it to lastMenu.
        /// The reader arrives positioned on the element's first attribute, so the do-while starts
        /// from there. Child elements are then read until an explicit &lt;/Function&gt; end tag.
        /// </summary>
        private void ReadFunction(XmlReader reader, ToolStripMenuItem lastMenu)
        {
            RWizardApplicationsFunction function = new RWizardApplicationsFunction();
            do
            {
                string value = reader.Value;
                switch (reader.Name)
                {
                    case "Name":
                        function.Name = value;
                        break;
                    case "HasData":
                        function.HasData = value.ToLowerInvariant() == "true";
                        break;
                    case "DataHeader":
                        function.DataHeader = value.ToLowerInvariant() == "true";
                        break;
                    case "ExecuteCommandOnce":
                        function.ExecuteCommandOnce.Add(value);
                        break;
                    case "DefaultData":
                        function.ExampleData = value;
                        break;
                    case "PreCommand":
                        function.PreCommands.Add(value);
                        break;
                    case "DataMode":
                        // Only the exact value "ColumnSelecion", spelled as in the file format,
                        // selects column selection; any other value leaves the default.
                        if (value == "ColumnSelecion") function.DataMode = DataMode.ColumnSelection;
                        break;
                    case "StartColumn":
                        function.StartColumn = int.Parse(value);
                        break;
                    case "EndColumn":
                        function.EndColumn = int.Parse(value);
                        break;
                    case "RemoveQutoationMarks":
                        function.RemoveQutoationMarks = value.ToLowerInvariant() == "true";
                        break;
                    case "PDF":
                        function.PDF = value;
                        break;
                }
            } while (reader.MoveToNextAttribute());

            bool functionEnded = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        // These child elements are read by position: the first attribute is the
                        // name and the second the value. Their attribute order in the file
                        // therefore matters.
                        case "ReadOnlyArgument":
                            reader.MoveToNextAttribute();
                            function.ReadOnlyArguments.Add(reader.Value);
                            break;
                        case "ExecuteCommandOnce":
                            reader.MoveToNextAttribute();
                            function.ExecuteCommandOnce.Add(reader.Value);
                            break;
                        case "ArgumentWithVariable":
                            reader.MoveToNextAttribute();
                            function.ArgumentsWithVariable.Add(reader.Value);
                            break;
                        case "ArgumentWithVariableValue":
                            {
                                reader.MoveToNextAttribute();
                                string argumentName = reader.Value;
                                reader.MoveToNextAttribute();
                                string variableValue = reader.Value;
                                function.ArgumentsWithVariableValue.Add(new KeyValuePair<string, string>(argumentName, variableValue));
                            }
                            break;
                        case "RequiredArgument":
                            reader.MoveToNextAttribute();
                            function.RequiredArguments.Add(reader.Value);
                            break;
                        case "SetArgument":
                            {
                                reader.MoveToNextAttribute();
                                string argumentName = reader.Value;
                                reader.MoveToNextAttribute();
                                string argumentValue = reader.Value;
                                function.ArgumentsToSet.Add(new KeyValuePair<string, string>(argumentName, argumentValue));
                            }
                            break;
                        // Reads attributes by name. Both DependsFrom and SecondValueField fill
                        // SecondValueField, and an unknown attribute is reported but does not stop
                        // parsing.
                        case "Argument":
                            {
                                RWizardApplicationGenericArgument argument = new RWizardApplicationGenericArgument();
                                reader.MoveToNextAttribute();
                                do
                                {
                                    string attributeName = reader.Name;
                                    string value = reader.Value;
                                    switch (attributeName)
                                    {
                                        case "Name":
                                            argument.Name = value;
                                            break;
                                        case "Viewer":
                                            argument.Viewer = value;
                                            break;
                                        case "DependsFrom":
                                            argument.SecondValueField = value;
                                            break;
                                        case "SecondValueField":
                                            argument.SecondValueField = value;
                                            break;
                                        case "AllowMultiSelect":
                                            argument.AllowMultiSelect = value.ToLowerInvariant() == "true";
                                            break;
                                        case "Tag":
                                            argument.Tag = value;
                                            break;
                                        case "Condition":
                                            argument.Condition = value;
                                            break;
                                        default:
                                            MessageBox.Show("Unknown Attribute in XML " + attributeName);
                                            break;
                                    }
                                } while (reader.MoveToNextAttribute());
                                function.Arguments.Add(argument);
                            }
                            break;
                        // A function-valued argument names the called function and an optional
                        // variant. Its nested ReadOnlyArgument and SetArgument elements are read
                        // until the FunctionArgument end tag.
                        case "FunctionArgument":
                            {
                                RWizardApplicationsFunctionFunctionArgument functionArgument = new RWizardApplicationsFunctionFunctionArgument();
                                RWizardApplicationsFunction calledFunction = new RWizardApplicationsFunction();
                                reader.MoveToNextAttribute();
                                do
                                {
                                    string attributeName = reader.Name;
                                    string value = reader.Value;
                                    switch (attributeName)
                                    {
                                        case "Name":
                                            functionArgument.Name = value;
                                            break;
                                        case "Function":
                                            calledFunction.Name = value;
                                            break;
                                        case "Variant":
                                            calledFunction.Variant = value;
                                            break;
                                        default:
                                            MessageBox.Show("Unknown Attribute in XML " + attributeName);
                                            break;
                                    }
                                } while (reader.MoveToNextAttribute());

                                bool argumentEnded = false;
                                while (reader.Read())
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        if (reader.Name == "ReadOnlyArgument")
                                        {
                                            reader.MoveToNextAttribute();
                                            calledFunction.ReadOnlyArguments.Add(reader.Value);
                                        }
                                        else if (reader.Name == "SetArgument")
                                        {
                                            reader.MoveToNextAttribute();
                                            string argumentName = reader.Value;
                                            reader.MoveToNextAttribute();
                                            string argumentValue = reader.Value;
                                            calledFunction.ArgumentsToSet.Add(new KeyValuePair<string, string>(argumentName, argumentValue));
                                        }
                                    }
                                    else if (reader.NodeType == XmlNodeType.EndElement)
                                    {
                                        if (reader.Name == "FunctionArgument") argumentEnded = true;
                                    }
                                    if (argumentEnded)
                                    {
                                        break;
                                    }
                                }
                                functionArgument.Function = calledFunction;
                                function.FunctionArguments.Add(functionArgument);
                            }
                            break;
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    // At the end of the function the entry's Tag becomes either the function or,
                    // when image data is already there, the six-element array [function, image,
                    // tooltip, width, height, columns]. ReplaceImageEntriesInMenue reads that
                    // array.
                    if (reader.Name == "Function")
                    {
                        functionEnded = true;
                        if (lastMenu.Tag == null)
                        {
                            lastMenu.Tag = function;
                        }
                        else
                        {
                            object[] imageInfo = (object[])lastMenu.Tag;
                            string image = (string)imageInfo[0];
                            string toolTip = (string)imageInfo[1];
                            lastMenu.Tag = new object[] { function, image, toolTip, imageInfo[2], imageInfo[3], imageInfo[4] };
                        }
                        lastMenu.Click += AppFn_Click;
                    }
                }
                if (functionEnded)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Tag holds a file name relative to the PDF folder. The file opens with the desktop's
        /// default handler only if it resolves inside that folder and exists; otherwise the click
        /// does nothing.
        /// </summary>
        private void MenueItemPDFLink_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string pdfFolder = Application.StartupPath + "/PDF/";
            string pdfFile = pdfFolder + item.Tag.ToString();
            if (!IsInsideFolder(pdfFolder, pdfFile) || !File.Exists(pdfFile)) return;
            Process.Start("xdg-open", "\"" + pdfFile + "\"");
        }

        /// <summary>
        /// Compares full paths case-insensitively against the base folder plus exactly one
        /// separator. This way "/app/PDF" does not match "/app/PDFX/a.pdf", and
        /// "/app/PDF/../other.pdf" resolves to "/app/other.pdf" and is rejected. Any path error
        /// counts as outside.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                string basePath = Path.GetFullPath(baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the editor title by walking up through the owner items and joining captions with
        /// '-'. The top "RWizard Applications" caption is left out, so Regression under Stats in
        /// MyApp becomes "MyApp-Stats-Regression". The function comes from the item's Tag, or from
        /// the Tag of its GraphMenuItemData for graphic table entries.
        /// </summary>
        private void AppFn_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string completeName = item.ToString();
            ToolStripItem owner = item;
            do
            {
                owner = owner.OwnerItem;
                if (owner == null)
                {
                    break;
                }
                if (owner.ToString() != "RWizard Applications") completeName = owner.ToString() + "-" + completeName;
            } while (owner != null);
            if (completeName.StartsWith("XXXXXXXXXX")) completeName = "  ";
            if (item.Tag == null) return;
            if (item.Tag is GraphMenuItemData)
            {
                GraphMenuItemData itemData = (GraphMenuItemData)item.Tag;
                EnterInAppFunction((RWizardApplicationsFunction)itemData.Tag, completeName);
            }
            else
            {
                EnterInAppFunction((RWizardApplicationsFunction)item.Tag, completeName);
            }
        }

        /// <summary>
        /// Finds the manual by name and variant; without one, the editor cannot open. Preset
        /// argument values go into a table, and a repeated name keeps the last value. Commands
        /// marked to run once are run only if no earlier function has run the same text this
        /// session. The editor then opens modally and maximized.
        /// </summary>
        public void EnterInAppFunction(RWizardApplicationsFunction Fn, string CompleteName)
        {
            ArrayList variants = new ArrayList();
            RFunctionMan manual = rCommandReference1.SearchCommand2(Fn.Name, Fn.Variant, ref variants);
            if (manual == null)
            {
                MessageBox.Show("Manual for " + Fn.Name + " not found");
                return;
            }
            Hashtable argumentValues = new Hashtable();
            foreach (KeyValuePair<string, string> argument in Fn.ArgumentsToSet)
            {
                argumentValues[argument.Key] = argument.Value;
            }
            foreach (string command in Fn.ExecuteCommandOnce)
            {
                if (AlreadyExecuted.Contains(command))
                {
                    continue;
                }
                ShowWait();
                this.RWizard.EvaluateIntern(command);
                HideWait();
                AlreadyExecuted.Add(command);
            }
            RWFunctionEditor editor = new RWFunctionEditor(manual, new List<string>(), argumentValues, "", rCommandReference1, Fn.RequiredArguments, Fn, "", true, new List<string>(), new List<string>(), new List<string>(), rDataUserControl1, false);
            editor.Text = CompleteName;
            editor.RWizard = this.RWizard;
            editor.CommandCreated += FnEditor_CommandCreated;
            editor.HelpRequested += FnEditor_HelpRequested;
            editor.ManualUpdatRequest += FnEditor_ManualUpdatRequest;
            editor.ShowData = Fn.HasData;
            editor.WindowState = FormWindowState.Maximized;
            editor.ShowDialog();
        }

        private void FnEditor_ManualUpdatRequest(object sender, object o)
        {
        }

        private void FnEditor_HelpRequested(object sender, string[] Command)
        {
            this.RWizard.EvaluateIntern("library(" + Command[0] + ")");
            this.RWizard.EvaluateIntern("HELP_RETURN99 <- help(" + Command[1] + ")");
            this.RWizard.EvaluateIntern("print(HELP_RETURN99)");
            this.RWizard.EvaluateIntern("rm(HELP_RETURN99)");
        }

        /// <summary>
        /// Unlike rCommandReference1_CommandCreated, this never adds a library line and ignores
        /// C[1]. For with( calls the key also loses line breaks and its outer braces: "with(d,
        /// {\r\n a &lt;- 1 \r\n})" gives "a&lt;-1".
        /// </summary>
        private void FnEditor_CommandCreated(object sender, string[] C)
        {
            string preCommand = C[0];
            string data = C[2];
            string command = C[3];
            string dataKey = command;
            if (command.Contains("with("))
            {
                int start = command.IndexOf('{');
                int end = command.LastIndexOf('}');
                dataKey = command.Substring(start, end - start + 1).Trim();
                dataKey = dataKey.Replace("\r", "");
                dataKey = dataKey.Replace("\n", "");
                dataKey = dataKey.TrimStart(new char[] { '{', '\n', '\r', ' ' });
                dataKey = dataKey.TrimEnd(new char[] { '}', '\n', '\r', ' ' });
            }
            DataHashtable[dataKey.Replace(" ", "")] = data;

            string code = "";
            if (!string.IsNullOrWhiteSpace(preCommand)) code = preCommand;
            code += command;
            InsertIntoCurrentScript(code);

            SyntaxRichTextBox scriptBox = rScripts1.CurrentScriptTextBox;
            TabPage page = (TabPage)scriptBox.Tag;
            object[] pageInfo = (object[])page.Tag;
            // page.Tag is rebuilt with the modified flag set, and '*' is added to the tab title.
            // The close prompt in RWizardMainForm_FormClosing then offers to save this script.
            page.Tag = new object[] { pageInfo[0], true, pageInfo[2] };
            page.Text = pageInfo[0]?.ToString() + "*";
            rScripts1.FnTreeNeedsUpdate = true;
            scriptBox.CheckLineSize();
        }

        private void unloadLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RPackages.UnloadLibrary();
        }

        /// <summary>
        /// Opens the command reference on a given tab: 0 is function search, 1 contents and 2
        /// topics. LoadPackageManuals runs first so the lists are filled.
        /// </summary>
        private void searchByFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rCommandReference1.LoadPackageManuals();
            splitContainer1.Panel1Collapsed = false;
            rCommandReference1.tabControl1.SelectedIndex = 0;
        }

        private void searchByTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rCommandReference1.LoadPackageManuals();
            splitContainer1.Panel1Collapsed = false;
            rCommandReference1.tabControl1.SelectedIndex = 2;
        }

        private void searchByContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rCommandReference1.LoadPackageManuals();
            splitContainer1.Panel1Collapsed = false;
            rCommandReference1.tabControl1.SelectedIndex = 1;
        }

        private void functionTreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the View menu opens, its check marks are re-synced with the actual collapsed state
        /// of each panel, which other buttons may have changed.
        /// </summary>
        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            commandSearchToolStripMenuItem.Checked = !splitContainer1.Panel1Collapsed;
            functionTreeToolStripMenuItem.Checked = !rScripts1.splitContainer2.Panel2Collapsed;
            dataWindowToolStripMenuItem.Checked = !splitContainer4.Panel1Collapsed;
        }

        private void commandSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rCommandReference1.LoadPackageManuals();
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }

        private void functionTreeToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            rScripts1.splitContainer2.Panel2Collapsed = !rScripts1.splitContainer2.Panel2Collapsed;
        }

        private void dataWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer4.Panel1Collapsed = !splitContainer4.Panel1Collapsed;
        }

        public void toolStripButtonShowHideData_Click(object sender, EventArgs e)
        {
            splitContainer4.Panel1Collapsed = !splitContainer4.Panel1Collapsed;
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Along with the packages RWizard itself needs, this also passes the package lists of
        /// installed applications, so their dependencies can be reinstalled.
        /// </summary>
        private void installPackagesRequiredByRWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> requiredPackages = global::RWizard.RPackages.GetPackagesRequiredByRWizard();
            this.RPackages.ShowInstallPackagesDialog(this, requiredPackages, GetPackagesRequiredByApplications());
            ProgramProperties.RequiredPackagesInstalled = true;
            rScripts1.FnTreeNeedsUpdate = true;
        }

        /// <summary>
        /// Keeps the wait panel at the same spot ShowWait computes whenever its size changes.
        /// </summary>
        private void panelWait_Resize(object sender, EventArgs e)
        {
            panelWait.Location = new Point(this.Width / 2 - panelWait.Width / 2, this.Height / 2 - panelWait.Height);
        }

        /// <summary>
        /// A manual check: ShowUpdateMessage is set before the download starts, so
        /// Client_DownloadFileCompleted reports errors and empty results and shows both categories.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowUpdateMessage = true;
            AvailableUpdates.Clear();
            AvailableNewAppliactions.Clear();
            try
            {
                using (WebClient client = new WebClient())
                {
                    Uri updateUri = new Uri("http://www.rwizard-home.example/RWizard/UpdateCheck_Rwizard_Applications.xml");
                    client.DownloadFileCompleted += Client_DownloadFileCompleted;
                    client.DownloadFileAsync(updateUri, ProgramProperties.AppDataPath + "/UpdateCheck_Rwizard_Applications.xml");
                }
            }
            catch (Exception ex)
            {
                if (ShowUpdateMessage) MessageBox.Show(ex.Message, "Error while looking for update.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void convertToV2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes each version-1 application menu as its own version-2 file named after the menu
        /// caption, wrapped in an RWApp root. The first two items are skipped because they are the
        /// designer's "Convert to Version 2" entry and its separator.
        /// </summary>
        public void ConvertXMLV1ToV2(string OutputPath)
        {
            if (!Directory.Exists(OutputPath)) Directory.CreateDirectory(OutputPath);
            int itemNumber = 0;
            foreach (object item in rWizardApplicationsToolStripMenuItem.DropDownItems)
            {
                itemNumber++;
                if (itemNumber < 3)
                {
                    continue;
                }
                ToolStripMenuItem applicationMenu = item as ToolStripMenuItem;
                if (applicationMenu == null)
                {
                    continue;
                }
                StringBuilder xml = new StringBuilder();
                xml.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                xml.AppendLine("<RWApp>");
                WriteToXMLNew(applicationMenu, ref xml);
                xml.AppendLine("</RWApp>");
                Helper.WriteToTextFileUTF8(OutputPath + "/" + applicationMenu.Text + ".xml", xml.ToString());
            }
            MessageBox.Show("Conversion complete.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Emits one Function element, escaping every text value with SecurityElement.Escape.
        /// Pre-commands are joined with '\n'. Example data columns are written only when they
        /// differ from -1, and the PDF "name$page" form is split back into Name and Page.
        /// </summary>
        private void WriteFunctionToXML(RWizardApplicationsFunction Fn, string FnName, string Caption, StringBuilder SB)
        {
            string attributes = "";
            attributes = attributes + "Caption = \"" + SecurityElement.Escape(Caption) + "\" ";
            attributes = attributes + "Name = \"" + SecurityElement.Escape(Fn.Name) + "\" ";
            attributes = attributes + "HasData = \"" + Fn.HasData.ToString() + "\" ";
            attributes = attributes + "DataHeader = \"" + Fn.DataHeader.ToString() + "\" ";
            attributes = attributes + "RemoveQuotationMarks = \"" + Fn.RemoveQutoationMarks.ToString() + "\" ";
            string preCommand = "";
            for (int i = 0; i < Fn.PreCommands.Count; i++)
            {
                if (i != 0) preCommand += "\n";
                preCommand += Fn.PreCommands[i];
            }
            if (!string.IsNullOrWhiteSpace(preCommand)) attributes = attributes + "PreCommand = \"" + SecurityElement.Escape(preCommand) + "\" ";
            if (Fn.ExecuteCommandOnce.Count > 0) attributes = attributes + "PreProgramOnce = \"" + SecurityElement.Escape(string.Join("\n", Fn.ExecuteCommandOnce)) + "\" ";
            SB.AppendLine("<Function " + attributes + ">");

            if (!string.IsNullOrWhiteSpace(Fn.ExampleData))
            {
                string dataAttributes = "";
                dataAttributes = dataAttributes + "Name = \"" + SecurityElement.Escape(Fn.ExampleData) + "\" ";
                if (Fn.StartColumn != -1) dataAttributes = dataAttributes + "StartColumn = \"" + Fn.StartColumn.ToString() + "\" ";
                if (Fn.EndColumn != -1) dataAttributes = dataAttributes + "EndColumn = \"" + Fn.EndColumn.ToString() + "\" ";
                SB.AppendLine("<ExampleData " + dataAttributes + "> ");
                SB.AppendLine("</ExampleData>");
            }

            if (!string.IsNullOrEmpty(Fn.PDF))
            {
                string[] pdfParts = Fn.PDF.Split('$');
                if (pdfParts.Length == 1)
                {
                    SB.AppendLine("<PDF Name=\"" + SecurityElement.Escape(pdfParts[0]) + "\"> ");
                    SB.AppendLine("</PDF>");
                }
                else
                {
                    SB.AppendLine("<PDF Name=\"" + SecurityElement.Escape(pdfParts[0]) + "\" Page= \"" + SecurityElement.Escape(pdfParts[1]) + "\"> ");
                    SB.AppendLine("</PDF>");
                }
            }

            // Read-only, required, preset and viewer arguments are merged by name, so each name
            // produces a single Argument element that combines all its flags. The output order
            // follows Hashtable enumeration, not the source order.
            Hashtable arguments = new Hashtable();
            foreach (string argumentName in Fn.ReadOnlyArguments)
            {
                Rwa.Function.Argument argument = new Rwa.Function.Argument(argumentName, null);
                argument.IsReadOnly = true;
                arguments[argumentName] = argument;
            }
            foreach (string argumentName in Fn.RequiredArguments)
            {
                Rwa.Function.Argument argument;
                if (arguments.ContainsKey(argumentName)) argument = (Rwa.Function.Argument)arguments[argumentName];
                else argument = new Rwa.Function.Argument(argumentName, null);
                argument.IsRequired = true;
                arguments[argumentName] = argument;
            }
            foreach (KeyValuePair<string, string> argumentToSet in Fn.ArgumentsToSet)
            {
                Rwa.Function.Argument argument;
                if (arguments.ContainsKey(argumentToSet.Key)) argument = (Rwa.Function.Argument)arguments[argumentToSet.Key];
                else argument = new Rwa.Function.Argument(argumentToSet.Key, null);
                argument.Value = argumentToSet.Value;
                arguments[argumentToSet.Key] = argument;
            }
            foreach (RWizardApplicationGenericArgument genericArgument in Fn.Arguments)
            {
                Rwa.Function.Argument argument;
                if (arguments.ContainsKey(genericArgument.Name)) argument = (Rwa.Function.Argument)arguments[genericArgument.Name];
                else argument = new Rwa.Function.Argument(genericArgument.Name, null);
                argument.AllowMultiselect = genericArgument.AllowMultiSelect;
                argument.RemoveQuotationMarks = genericArgument.RemoveQutos;
                argument.DependsFrom = genericArgument.SecondValueField;
                // Three spellings of the data-columns viewer are accepted. Any other string,
                // including an empty one, is reported, and the argument keeps the viewer its
                // constructor gave it.
                switch (genericArgument.Viewer)
                {
                    case "DataColumns":
                    case "DataColumsViewer":
                    case "DataColumnsViewer":
                        argument.Viewer = ViewerType.DataColumns;
                        break;
                    case "DataValuesViewer":
                        argument.Viewer = ViewerType.DataValues;
                        break;
                    case "TaxTree":
                        argument.Viewer = ViewerType.TaxTree;
                        break;
                    case "Map":
                        argument.Viewer = ViewerType.Map;
                        break;
                    default:
                        MessageBox.Show("Unknown viewer " + genericArgument.Viewer, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                arguments[genericArgument.Name] = argument;
            }
            foreach (DictionaryEntry entry in arguments)
            {
                Rwa.Function.Argument argument = (Rwa.Function.Argument)entry.Value;
                string argumentAttributes = "";
                argumentAttributes = argumentAttributes + "Name = \"" + SecurityElement.Escape(argument.Name) + "\" ";
                argumentAttributes = argumentAttributes + "Required = \"" + argument.IsRequired.ToString() + "\" ";
                argumentAttributes = argumentAttributes + "ReadOnly = \"" + argument.IsReadOnly.ToString() + "\" ";
                argumentAttributes = argumentAttributes + "AllowMultiSelect = \"" + argument.AllowMultiselect.ToString() + "\" ";
                if (!string.IsNullOrWhiteSpace(argument.Value)) argumentAttributes = argumentAttributes + "Value = \"" + SecurityElement.Escape(argument.Value) + "\" ";
                if (!string.IsNullOrWhiteSpace(argument.DependsFrom)) argumentAttributes = argumentAttributes + "DependsFrom = \"" + SecurityElement.Escape(argument.DependsFrom) + "\" ";
                SB.AppendLine("<Argument " + argumentAttributes + ">");
                SB.AppendLine("<Viewer Type = \"" + argument.Viewer.ToString() + "\" />");
                SB.AppendLine("</Argument>");
            }

            // Function-valued arguments are written the same way, nested inside a FunctionArgument
            // element. Unlike top-level arguments, RemoveQuotationMarks is not copied here.
            foreach (RWizardApplicationsFunctionFunctionArgument functionArgument in Fn.FunctionArguments)
            {
                RWizardApplicationsFunction calledFunction = functionArgument.Function;
                string callAttributes = "";
                callAttributes = callAttributes + "Name = \"" + SecurityElement.Escape(functionArgument.Name) + "\" ";
                callAttributes = callAttributes + "Function = \"" + SecurityElement.Escape(calledFunction.Name) + "\" ";
                if (!string.IsNullOrWhiteSpace(calledFunction.Variant)) callAttributes = callAttributes + "Variant = \"" + SecurityElement.Escape(calledFunction.Variant) + "\" ";
                SB.AppendLine("<FunctionArgument " + callAttributes + ">");

                Hashtable callArguments = new Hashtable();
                foreach (string argumentName in calledFunction.ReadOnlyArguments)
                {
                    Rwa.Function.Argument argument = new Rwa.Function.Argument(argumentName, null);
                    argument.IsReadOnly = true;
                    callArguments[argumentName] = argument;
                }
                foreach (string argumentName in calledFunction.RequiredArguments)
                {
                    Rwa.Function.Argument argument;
                    if (callArguments.ContainsKey(argumentName)) argument = (Rwa.Function.Argument)callArguments[argumentName];
                    else argument = new Rwa.Function.Argument(argumentName, null);
                    argument.IsRequired = true;
                    callArguments[argumentName] = argument;
                }
                foreach (KeyValuePair<string, string> argumentToSet in calledFunction.ArgumentsToSet)
                {
                    Rwa.Function.Argument argument;
                    if (callArguments.ContainsKey(argumentToSet.Key)) argument = (Rwa.Function.Argument)callArguments[argumentToSet.Key];
                    else argument = new Rwa.Function.Argument(argumentToSet.Key, null);
                    argument.Value = argumentToSet.Value;
                    callArguments[argumentToSet.Key] = argument;
                }
                foreach (RWizardApplicationGenericArgument genericArgument in calledFunction.Arguments)
                {
                    Rwa.Function.Argument argument;
                    if (callArguments.ContainsKey(genericArgument.Name)) argument = (Rwa.Function.Argument)callArguments[genericArgument.Name];
                    else argument = new Rwa.Function.Argument(genericArgument.Name, null);
                    argument.AllowMultiselect = genericArgument.AllowMultiSelect;
                    argument.DependsFrom = genericArgument.SecondValueField;
                    switch (genericArgument.Viewer)
                    {
                        case "DataColumns":
                        case "DataColumsViewer":
                        case "DataColumnsViewer":
                            argument.Viewer = ViewerType.DataColumns;
                            break;
                        case "DataValuesViewer":
                            argument.Viewer = ViewerType.DataValues;
                            break;
                        case "TaxTree":
                            argument.Viewer = ViewerType.TaxTree;
                            break;
                        case "Map":
                            argument.Viewer = ViewerType.Map;
                            break;
                        default:
                            MessageBox.Show("Unknown viewer " + genericArgument.Viewer);
                            break;
                    }
                    callArguments[genericArgument.Name] = argument;
                }
                foreach (DictionaryEntry entry in callArguments)
                {
                    Rwa.Function.Argument argument = (Rwa.Function.Argument)entry.Value;
                    string argumentAttributes = "";
                    argumentAttributes = argumentAttributes + "Name = \"" + SecurityElement.Escape(argument.Name) + "\" ";
                    argumentAttributes = argumentAttributes + "Required = \"" + argument.IsRequired.ToString() + "\" ";
                    argumentAttributes = argumentAttributes + "ReadOnly = \"" + argument.IsReadOnly.ToString() + "\" ";
                    argumentAttributes = argumentAttributes + "AllowMultiSelect = \"" + argument.AllowMultiselect.ToString() + "\" ";
                    if (!string.IsNullOrWhiteSpace(argument.Value)) argumentAttributes = argumentAttributes + "Value = \"" + SecurityElement.Escape(argument.Value) + "\" ";
                    if (!string.IsNullOrWhiteSpace(argument.DependsFrom)) argumentAttributes = argumentAttributes + "DependsFrom = \"" + SecurityElement.Escape(argument.DependsFrom) + "\" ";
                    SB.AppendLine("<Argument " + argumentAttributes + ">");
                    SB.AppendLine("<Viewer Type = \"" + argument.Viewer.ToString() + "\" />");
                    SB.AppendLine("</Argument>");
                }
                SB.AppendLine("</FunctionArgument>");
            }
            SB.AppendLine("</Function>");
        }

        /// <summary>
        /// Writes one menu item and its children. An item with children becomes a Menu element, a
        /// function Tag becomes a Function element, and a graphic table becomes a Menu holding a
        /// GraphicMenu with one GraphicEntry per image. A GraphMenuItemData Tag writes nothing, and
        /// any other Tag is written as a PDF element. Child separators become Separator elements.
        /// </summary>
        private void WriteToXMLNew(ToolStripMenuItem TSMI, ref StringBuilder SB)
        {
            bool menuOpened = false;
            object tag = TSMI.Tag;
            if (TSMI.DropDownItems.Count > 0 && !(tag is GraphicsMenuTable))
            {
                SB.AppendLine("<Menu Name=\"" + SecurityElement.Escape(TSMI.Text) + "\">");
                menuOpened = true;
            }
            else if (tag is RWizardApplicationsFunction)
            {
                WriteFunctionToXML((RWizardApplicationsFunction)tag, TSMI.Text, TSMI.Text, SB);
            }
            else if (tag is GraphicsMenuTable)
            {
                GraphicsMenuTable table = (GraphicsMenuTable)tag;
                Console.Write(tag);
                SB.AppendLine("<Menu Name=\"" + SecurityElement.Escape(TSMI.Text) + "\">");
                // ImageWidth is written from ItemHeight and ImageHeight from ItemWidth, matching
                // the pairing AddToMenu uses when reading, so a round trip keeps the values. Only
                // the image file name is stored, since AddToMenu resolves it under Graphs.
                SB.AppendLine("<GraphicMenu Name=\"" + SecurityElement.Escape(TSMI.Text) + "\" ImageWidth=\"" + table.ItemHeight.ToString() + "\" ImageHeight=\"" + table.ItemWidth.ToString() + "\" MinNumberColumns=\"" + table.NumColumns.ToString() + "\">");
                foreach (ToolStripMenuItem graphItem in table.graphmenu.Items)
                {
                    GraphMenuItemData itemData = (GraphMenuItemData)graphItem.Tag;
                    SB.AppendLine("<GraphicEntry Image=\"" + SecurityElement.Escape(FileNameOf(itemData.ImageFileName)) + "\" ImageTooltip=\"" + SecurityElement.Escape(itemData.ToolTip) + "\">");
                    RWizardApplicationsFunction function = (RWizardApplicationsFunction)itemData.Tag;
                    WriteFunctionToXML(function, function.Name, itemData.ToolTip, SB);
                    SB.AppendLine("</GraphicEntry>");
                }
                SB.AppendLine("</GraphicMenu>");
                SB.AppendLine("</Menu>");
            }
            else if (tag is GraphMenuItemData)
            {
                Console.Write(tag);
            }
            else
            {
                Console.WriteLine(tag);
                SB.AppendLine("<PDF Name=\"" + SecurityElement.Escape(tag.ToString()) + "\"/>");
            }

            foreach (object item in TSMI.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    WriteToXMLNew((ToolStripMenuItem)item, ref SB);
                }
                else
                {
                    SB.AppendLine("<Separator/>");
                }
            }
            if (menuOpened) SB.AppendLine("</Menu>");
        }

        private void convertToRWAFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void installExtrafontsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWait();
            SetWaitInfo("Importing fonts - please be patient");
            this.RWizard.EvaluateIntern("library(extrafont)");
            this.RWizard.EvaluateIntern("font_import(prompt = FALSE)");
            HideWait();
        }

        /// <summary>
        /// Lists only the file names of the installed version-2 application files. The dialog also
        /// receives the applications menu.
        /// </summary>
        private void uninstallNewApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> applicationFiles = new List<string>();
            string applicationsV2Folder = Application.StartupPath + "/ApplicationsV2";
            if (Directory.Exists(applicationsV2Folder))
            {
                foreach (string applicationFile in Directory.GetFiles(applicationsV2Folder, "*.xml"))
                {
                    applicationFiles.Add(FileNameOf(applicationFile));
                }
            }
            if (applicationFiles.Count > 0)
            {
                UninstallApp uninstall = new UninstallApp(applicationFiles, rWizardApplicationsV2ToolStripMenuItem);
                uninstall.ShowDialog();
            }
            else
            {
                MessageBox.Show("No installed applications found.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void installNewApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "RWizard applications(*.RWA)|*.rwa";
            dialog.InitialDirectory = ProgramProperties.Workfolder;
            if (dialog.ShowDialog() == DialogResult.Cancel) return;
            InstallApplication(dialog.FileName);
        }

        /// <summary>
        /// Installs a .rwa archive, which is read as a zip. It is extracted into _Tmp beside the
        /// archive, with any old _Tmp removed first. Applications, Other, Graph and PDF subfolders
        /// are copied to their places, and an empty VCheck marker named after the archive is
        /// written ("Foo_v1.2.rwa" gives "Foo_v1.2.txt", which the update check parses). Pending
        /// installs are then processed and the program exits. Any exception is reported and the
        /// temporary folder removed.
        /// </summary>
        public void InstallApplication(string FileName)
        {
            FileInfo applicationArchive = new FileInfo(FileName);
            string versionFileName = applicationArchive.Name.Substring(0, applicationArchive.Name.Length - 4) + ".txt";
            string versionCheckFolder = Application.StartupPath + "/ApplicationsV2/VCheck";
            if (!Directory.Exists(versionCheckFolder)) Directory.CreateDirectory(versionCheckFolder);
            string tempFolder = applicationArchive.DirectoryName + "/_Tmp";
            if (Directory.Exists(tempFolder)) Directory.Delete(tempFolder, true);

            try
            {
                SetWaitInfo("Installing application");
                ShowWait();
                // The lines returned for library(base) serve as the list of attached packages. An
                // application package being replaced is detached before its XML is overwritten.
                List<string> loadedPackages = this.RWizard.EvaluateIntern("library(base)");
                ZipFile.ExtractToDirectory(FileName, tempFolder);

                if (Directory.Exists(tempFolder + "/Applications"))
                {
                    if (!Directory.Exists(Application.StartupPath + "/ApplicationsV2")) Directory.CreateDirectory(Application.StartupPath + "/ApplicationsV2");
                    foreach (string file in Directory.GetFiles(tempFolder + "/Applications", "*.*"))
                    {
                        string fileName = FileNameOf(file);
                        if (fileName.ToLowerInvariant().EndsWith(".xml"))
                        {
                            string packageName = fileName.Substring(0, fileName.Length - 4);
                            if (loadedPackages.Contains(packageName)) this.RWizard.Evaluate("detach(\"package:" + packageName + "\")", true, true, rOutput1);
                        }
                        File.Copy(file, Application.StartupPath + "/ApplicationsV2/" + fileName, true);
                    }
                }

                if (Directory.Exists(tempFolder + "/Other"))
                {
                    string toInstallFolder = ProgramProperties.RExtensionPackagesFolder + "/_ToInstall/";
                    string installedFolder = ProgramProperties.RExtensionPackagesFolder + "/_Installed/";
                    if (!Directory.Exists(toInstallFolder)) Directory.CreateDirectory(toInstallFolder);
                    if (!Directory.Exists(installedFolder)) Directory.CreateDirectory(installedFolder);

                    List<string> packages = new List<string>();
                    List<string> manuals = new List<string>();
                    // Package lists are collected and moved straight to _Installed, where
                    // GetPackagesRequiredByApplications finds them later.
                    foreach (string listFile in Directory.GetFiles(tempFolder + "/Other", "*.txt"))
                    {
                        AddPackageNames(listFile, packages, manuals);
                        string target = installedFolder + FileNameOf(listFile);
                        if (File.Exists(target)) File.Delete(target);
                        File.Move(listFile, target);
                    }

                    if (packages.Count > 0)
                    {
                        List<string> availablePackagesOutput;
                        if (ProgramProperties.AutoRepository)
                        {
                            availablePackagesOutput = this.RWizard.EvaluateIntern("available.packages()");
                        }
                        else
                        {
                            availablePackagesOutput = this.RWizard.EvaluateIntern("available.packages(repos =\"" + ProgramProperties.Repository + "\")");
                        }
                        // An error is reported when the first output line contains "Error", but
                        // the check continues with whatever lines were returned.
                        if (availablePackagesOutput.Count > 0 && availablePackagesOutput[0].Contains("Error"))
                        {
                            MessageBox.Show("It was not possible to download the available package list from the CRAN server.");
                        }
                        List<string> availablePackages = new List<string>();
                        // Names are taken from the output until the first line starting with a
                        // digit. Listed packages missing from that set are reported and removed,
                        // walking backwards so RemoveAt does not shift unvisited items.
                        foreach (string line in availablePackagesOutput)
                        {
                            if (line.Length > 0 && line[0] >= '0' && line[0] <= '9')
                            {
                                break;
                            }
                            availablePackages.Add(line);
                        }
                        availablePackages.Sort();
                        for (int i = packages.Count - 1; i >= 0; i--)
                        {
                            string package = packages[i];
                            if (!availablePackages.Contains(package))
                            {
                                MessageBox.Show("The package " + package + " seems not to be available on the CRAN. Please check if the package name is spelled correctly.", "Package not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                packages.RemoveAt(i);
                            }
                        }
                        // A failed install hides the wait panel and returns. _Tmp is left in place
                        // and is deleted by the next install of the same archive.
                        bool failed = false;
                        this.RPackages.InstallLibraries(packages, false, this, true, ref failed, true);
                        if (failed)
                        {
                            HideWait();
                            return;
                        }
                    }
                    if (manuals.Count > 0) this.RPackages.InstallManuals(manuals, global::RWizard.RPackages.CranBaseURL, false, this);

                    // Local manuals and zip packages are only staged into _ToInstall; ExtractNow
                    // installs them a few steps later.
                    foreach (string manualFile in Directory.GetFiles(tempFolder + "/Other", "*.tar.gz"))
                    {
                        File.Copy(manualFile, toInstallFolder + FileNameOf(manualFile), true);
                    }
                    foreach (string zipFile in Directory.GetFiles(tempFolder + "/Other", "*.zip"))
                    {
                        File.Copy(zipFile, toInstallFolder + FileNameOf(zipFile), true);
                    }
                }

                if (Directory.Exists(tempFolder + "/Graph"))
                {
                    if (!Directory.Exists(Application.StartupPath + "/Graphs/")) Directory.CreateDirectory(Application.StartupPath + "/Graphs/");
                    foreach (string graphFile in Directory.GetFiles(tempFolder + "/Graph", "*.*"))
                    {
                        File.Copy(graphFile, Application.StartupPath + "/Graphs/" + FileNameOf(graphFile), true);
                    }
                }

                if (Directory.Exists(tempFolder + "/PDF"))
                {
                    if (!Directory.Exists(Application.StartupPath + "/PDF/")) Directory.CreateDirectory(Application.StartupPath + "/PDF/");
                    foreach (string pdfFile in Directory.GetFiles(tempFolder + "/PDF", "*.*"))
                    {
                        File.Copy(pdfFile, Application.StartupPath + "/PDF/" + FileNameOf(pdfFile), true);
                    }
                }

                Directory.Delete(tempFolder, true);
                Helper.WriteToTextFile(versionCheckFolder + "/" + versionFileName, "");
                HideWait();
                ExtractNow();
                MessageBox.Show("Application successfully installed. RWizard need to reboot now in order to use the application.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    Application.Exit();
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                HideWait();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try
                {
                    Directory.Delete(tempFolder, true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Processes _ToInstall in the same three stages as ExtractorTimer_Tick, for
        /// InstallApplication. It neither sets ExtractionInProgress nor skips the fixed-name
        /// archive, and the package-list stage passes true as InstallLibraries' last argument.
        /// </summary>
        public void ExtractNow()
        {
            List<string> packages = new List<string>();
            List<string> manuals = new List<string>();
            string toInstallFolder = ProgramProperties.RExtensionPackagesFolder + "/_ToInstall";
            if (!Directory.Exists(toInstallFolder)) return;

            bool packagesInstalled = false;
            this.Enabled = false;
            if (!Directory.Exists(ProgramProperties.RExtensionPackagesFolder + "/_Installed"))
            {
                Directory.CreateDirectory(ProgramProperties.RExtensionPackagesFolder + "/_Installed");
            }

            string[] listFiles = Directory.GetFiles(toInstallFolder, "*.txt");
            foreach (string listFile in listFiles)
            {
                AddPackageNames(listFile, packages, manuals);
            }
            if (packages.Count > 0)
            {
                SetWaitInfo("Installing packages.");
                ShowWait();
                bool failed = false;
                this.RPackages.InstallLibraries(packages, false, this, true, ref failed, true);
                if (failed)
                {
                    this.Enabled = true;
                    HideWait();
                    return;
                }
                packagesInstalled = true;
            }
            packages.Clear();
            MoveToInstalledFolder(listFiles);

            string[] zipFiles = Directory.GetFiles(toInstallFolder, "*.zip");
            foreach (string zipFile in zipFiles)
            {
                string package = zipFile.Replace('\\', '/');
                if (!packages.Contains(package)) packages.Add(package);
            }
            if (packages.Count > 0)
            {
                SetWaitInfo("Installing packages.");
                ShowWait();
                bool failed = false;
                this.RPackages.InstallLibraries(packages, false, this, true, ref failed, false);
                if (failed)
                {
                    this.Enabled = true;
                    HideWait();
                    return;
                }
                packagesInstalled = true;
            }
            MoveToInstalledFolder(zipFiles);

            string[] manualFiles = Directory.GetFiles(toInstallFolder, "*.tar.gz");
            manuals.AddRange(manualFiles);
            if (manuals.Count > 0) this.RPackages.InstallManuals(manuals, global::RWizard.RPackages.CranBaseURL, false, this);
            MoveToInstalledFolder(manualFiles);

            if (packagesInstalled && !ProgramProperties.FirstStart)
            {
                MessageBox.Show("RWizard has to close now. Please restart for completing the installation.", "Information", MessageBoxButtons.OK);
                try
                {
                    Application.Exit();
                }
                catch (Exception)
                {
                }
            }
            this.Enabled = true;
            HideWait();
        }

        /// <summary>
        /// Lists every installed package, pre-checked if it is already in AutoLoadPackages.txt. On
        /// OK the file is rewritten with the checked names one per line, and the constructor loads
        /// them on the next start. Cancel leaves the file untouched.
        /// </summary>
        private void autoLoadPackagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetWaitInfo("Looking for installed packages...");
            ShowWait();
            string autoLoadFile = Application.StartupPath + "/_Config/AutoLoadPackages.txt";
            List<string> autoLoadedPackages = new List<string>();
            if (File.Exists(autoLoadFile))
            {
                autoLoadedPackages = Teltatro.JFile.ReadTextFile2(autoLoadFile);
            }
            List<string> installedPackages = GetInstalledPackages();
            AutoLoadPackages dialog = new AutoLoadPackages();
            foreach (string package in installedPackages)
            {
                dialog.checkedListBox1.Items.Add(package, autoLoadedPackages.Contains(package));
            }
            HideWait();
            if (dialog.ShowDialog() == DialogResult.Cancel) return;
            StringBuilder selection = new StringBuilder();
            foreach (string package in dialog.checkedListBox1.CheckedItems)
            {
                selection.AppendLine(package);
            }
            Teltatro.JFile.WriteToTextFile(autoLoadFile, selection.ToString());
        }

        /// <summary>
        /// Returns the output lines of .packages(all = TRUE) as evaluated by the engine, which the
        /// callers treat as package names.
        /// </summary>
        public List<string> GetInstalledPackages()
        {
            return this.RWizard.EvaluateIntern(".packages(all = TRUE)");
        }

        /// <summary>
        /// Collects the text between pairs of double quotes and stops at the first quoted piece
        /// containing a '/'. For "\"a\" \"b\" \"c/d\"" the result is a and b; an unterminated quote
        /// is dropped.
        /// </summary>
        private List<string> SplitLibs(string s)
        {
            List<string> libraries = new List<string>();
            string current = "";
            bool insideQuotes = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"')
                {
                    if (insideQuotes)
                    {
                        if (current.Contains('/'))
                        {
                            break;
                        }
                        libraries.Add(current);
                        current = "";
                    }
                    insideQuotes = !insideQuotes;
                }
                else if (insideQuotes)
                {
                    current += s[i].ToString();
                }
            }
            return libraries;
        }

        private void workingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer5.Panel2Collapsed = !splitContainer5.Panel2Collapsed;
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends WM_CLOSE to each R graphics window the engine finds for rGraphicWindow1, so they
        /// close before the engine itself does.
        /// </summary>
        public void CloseRGraphicWindow()
        {
            const int WmClose = 16;
            List<OpenWindowInfo> graphicWindows = RWizardEngine.GetRGraphicsWindow(rGraphicWindow1);
            foreach (OpenWindowInfo window in graphicWindows)
            {
                User32.SendMessage(window.Handle, WmClose, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Closes any earlier size dialog before opening a new modeless one, so only one exists at
        /// a time.
        /// </summary>
        private void setWindowSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WSD != null)
            {
                WSD.Hide();
                WSD.Close();
            }
            WSD = new WindowSizeDialog(this);
            WSD.Show();
        }
    }
}
