using System;
using System.Collections.Generic;

namespace RWizard
{
    /// <summary>
    /// The program's bridge to R.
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

        public RWizardEngine(string RPath, ROutput Output, string AutoExecuteFolder)
        {
            throw new NotImplementedException();
        }

        public static string GetRPath(out Version RVersion)
        {
            throw new NotImplementedException();
        }

        public static List<OpenWindowInfo> GetRGraphicsWindow(RGraphicWindow GraphicWindow)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs the command silently and returns its value as lines: one line per element of a
        /// character vector or matrix (storage order), one deparsed line per element of a list or
        /// data.frame, one line per element of other atomic values, the assigned value for an
        /// assignment, and one line "Error: message" for an R error.
        /// </summary>
        public List<string> EvaluateIntern(string Command)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs the command as R's console does: with ShowCommand the command is echoed with "> "
        /// and "+ " prompts, with ShowOutput what R prints goes to Output. An error sets
        /// bErrorOcurred and is written to ErrorFile.txt in ProgramProperties.AppDataPath.
        /// </summary>
        public void Evaluate(string Command, bool ShowCommand, bool ShowOutput, ROutput Output)
        {
            throw new NotImplementedException();
        }

        public void setWorkingFolder(string Folder)
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }
    }
}
