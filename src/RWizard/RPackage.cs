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

        public override string ToString()
        {
            return Name;
        }
    }
}
