using System;
using System.Collections.Generic;

namespace RWizard
{
    /// <summary>
    /// The manual page (Rd file) of an R function or data set.
    /// </summary>
    [Serializable]
    public class RFunctionMan
    {
        public string NameSection = "";

        public static string ExtractFuncionVariantName(string VariantName)
        {
            throw new NotImplementedException();
        }
    }
}
