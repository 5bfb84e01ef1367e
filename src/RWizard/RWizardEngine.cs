using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RDotNet;

namespace RWizard
{
    /// <summary>
    /// The program's bridge to R: one R process, kept between calls.
    /// </summary>
    public class RWizardEngine
    {
        public static bool bErrorOcurred = false;
        public RGraphicWindow GraphicWindow = null;
        public ROutput OutputWindow = null;
        public RScripts RScripts1 = null;
        public RWorkingDirectoryBrowser RWorkingDirBrowser = null;
        /// <summary>
        /// The packages attached when R starts.
        /// </summary>
        public List<string> DefaultLibraries = new List<string>();
        public event EventHandler<object[]> WaitStatusChanged;

        private REngine R;

        /// <summary>
        /// Starts R from RPath (this machine's R home when empty), sends its plots to PNG files in
        /// ProgramProperties.AppDataPath and its help pages to the output pane, and sources the *.R
        /// files of AutoExecuteFolder when that folder exists.
        /// </summary>
        public RWizardEngine(string RPath, ROutput Output, string AutoExecuteFolder)
        {
            if (string.IsNullOrEmpty(RPath) || !Directory.Exists(RPath))
            {
                Version RVersion;
                RPath = GetRPath(out RVersion);
            }
            OutputWindow = Output;
            R = new REngine(RPath);
            R.PagerOutput += R_PagerOutput;
            R.Busy += R_Busy;
            if (!Directory.Exists(ProgramProperties.AppDataPath)) Directory.CreateDirectory(ProgramProperties.AppDataPath);
            DefaultLibraries = R.Evaluate(".packages()");
            string plotFiles = Quote(ProgramProperties.AppDataPath + "/Rplot%03d.png");
            R.Evaluate("options(device = function(...) { grDevices::png(" + plotFiles + ", width = 600, height = 500); grDevices::dev.control('enable') })");
            if (Directory.Exists(AutoExecuteFolder))
            {
                foreach (string file in Directory.GetFiles(AutoExecuteFolder, "*.R"))
                {
                    Evaluate("source(" + Quote(file) + ")", false, true, Output);
                }
            }
        }

        /// <summary>
        /// R's string literal of a text.
        /// </summary>
        public static string Quote(string Text)
        {
            return "\"" + Text.Replace("\\", "/").Replace("\"", "\\\"") + "\"";
        }

        private void R_PagerOutput(string Line)
        {
            if (OutputWindow != null) OutputWindow.AppendText(Line + "\n", Color.Black);
        }

        private void R_Busy(bool IsBusy)
        {
            if (WaitStatusChanged != null) WaitStatusChanged(this, new object[] { this, IsBusy });
        }

        /// <summary>
        /// This machine's R home folder and R's version, from the R on the PATH.
        /// </summary>
        public static string GetRPath(out Version RVersion)
        {
            string versionText = RunR("--version");
            Match match = Regex.Match(versionText, @"R version (\d+\.\d+\.\d+)");
            RVersion = match.Success ? new Version(match.Groups[1].Value) : null;
            return RunR("RHOME").Trim();
        }

        private static string RunR(string Arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("R", Arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// The open R devices that are windows; plots going to PNG files open none.
        /// </summary>
        public static List<OpenWindowInfo> GetRGraphicsWindow(RGraphicWindow GraphicWindow)
        {
            List<OpenWindowInfo> windows = new List<OpenWindowInfo>();
            if (GraphicWindow == null || GraphicWindow.Engine == null) return windows;
            foreach (string device in GraphicWindow.Engine.EvaluateIntern("names(dev.list())"))
            {
                if (device.StartsWith("X11") || device == "windows" || device == "quartz")
                {
                    OpenWindowInfo window = new OpenWindowInfo();
                    window.Title = device;
                    windows.Add(window);
                }
            }
            return windows;
        }

        /// <summary>
        /// Runs the command silently and returns its value as lines: one line per element of a
        /// character vector or matrix (storage order), one deparsed line per element of a list or
        /// data.frame, one line per element of other atomic values, the assigned value for an
        /// assignment, and one line "Error: message" for an R error.
        /// </summary>
        public List<string> EvaluateIntern(string Command)
        {
            return R.Evaluate(Command);
        }

        /// <summary>
        /// Runs the command as R's console does: with ShowCommand the command is echoed with "> "
        /// and "+ " prompts, with ShowOutput what R prints goes to Output. An error sets
        /// bErrorOcurred and is written to ErrorFile.txt in ProgramProperties.AppDataPath; the result
        /// tells whether R reported an error. The working-folder pane, when handed over, is listed
        /// again afterwards, as the run may have written files.
        /// </summary>
        public bool Evaluate(string Command, bool ShowCommand, bool ShowOutput, ROutput Output)
        {
            List<string> errors;
            string printed = R.Console(Command, ShowCommand, out errors);
            if (ShowOutput && Output != null && printed != "") Output.AppendText(printed, Color.Black);
            R.Evaluate("if (dev.cur() > 1) { .rw_dev <- dev.cur(); dev.copy(png, " + Quote(ProgramProperties.AppDataPath + "/RplotCurrent.png") + ", width = 600, height = 500); dev.off(); dev.set(.rw_dev); rm(.rw_dev) }");
            bool failed = errors.Exists(e => e.StartsWith("Error"));
            if (errors.Count > 0)
            {
                if (failed) bErrorOcurred = true;
                File.WriteAllText(ProgramProperties.AppDataPath + "/ErrorFile.txt", string.Join("\n", errors) + "\n");
            }
            if (RWorkingDirBrowser != null)
            {
                if (RWorkingDirBrowser.InvokeRequired) RWorkingDirBrowser.Invoke(new MethodInvoker(RWorkingDirBrowser.UpdateWorkingDirectory));
                else RWorkingDirBrowser.UpdateWorkingDirectory();
            }
            return failed;
        }

        public void setWorkingFolder(string Folder)
        {
            R.Evaluate("setwd(" + Quote(Folder) + ")");
        }

        /// <summary>
        /// Ends R.
        /// </summary>
        public void Close()
        {
            R.Dispose();
        }
    }
}
