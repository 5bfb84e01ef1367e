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
        /// <summary>
        /// The \name section.
        /// </summary>
        public string NameSection = "";
        public string Title = "";
        public string Description = "";
        public string Examples = "";
        /// <summary>
        /// The package the page belongs to.
        /// </summary>
        public string Package = "";
        /// <summary>
        /// The Rd text, for the content search and the page view.
        /// </summary>
        public string Text = "";
        /// <summary>
        /// True for a data set (\docType{data}).
        /// </summary>
        public bool IsDataSet = false;
        public List<string> Aliases = new List<string>();
        public List<string> SeeAlso = new List<string>();
        /// <summary>
        /// The \usage calls.
        /// </summary>
        public List<RFunctionVariant> Variants = new List<RFunctionVariant>();

        public RFunctionMan()
        {
        }

        /// <summary>
        /// Parses one Rd file of the named package.
        /// </summary>
        public RFunctionMan(string RdFile, string Package)
        {
            throw new NotImplementedException();
        }

        public static string ExtractFuncionVariantName(string VariantName)
        {
            throw new NotImplementedException();
        }
    }
}
