using System;
using System.Collections.Generic;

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

        public override string ToString()
        {
            return Name;
        }
    }
}
