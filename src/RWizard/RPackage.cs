using System;
using System.Collections.Generic;
using System.IO;

namespace RWizard
{
    /// <summary>
    /// An R package with the manual pages of its functions and data sets.
    /// </summary>
    [Serializable]
    public class RPackage
    {
        public string Name = "";
        public string Title = "";
        public string Version = "";
        public List<RFunctionMan> Functions = new List<RFunctionMan>();
        public List<RFunctionMan> DataSets = new List<RFunctionMan>();

        public RPackage()
        {
        }

        /// <summary>
        /// Reads a package folder: its DESCRIPTION and the Rd files of its man folder. A page that
        /// cannot be parsed is left out.
        /// </summary>
        public RPackage(string Folder)
        {
            Name = new DirectoryInfo(Folder).Name;
            if (File.Exists(Folder + "/DESCRIPTION"))
            {
                foreach (string Line in File.ReadAllLines(Folder + "/DESCRIPTION"))
                {
                    if (Line.StartsWith("Title:")) Title = Line.Substring(6).Trim();
                    if (Line.StartsWith("Version:")) Version = Line.Substring(8).Trim();
                }
            }
            string[] RdFiles = Directory.GetFiles(Folder + "/man", "*.Rd");
            Array.Sort(RdFiles, StringComparer.OrdinalIgnoreCase);
            foreach (string RdFile in RdFiles)
            {
                RFunctionMan Man;
                try
                {
                    Man = new RFunctionMan(RdFile, Name);
                }
                catch (Exception)
                {
                    continue;
                }
                if (Man.IsDataSet) DataSets.Add(Man);
                else Functions.Add(Man);
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
