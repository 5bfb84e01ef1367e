using System;
using System.Collections.Generic;

namespace RWizard
{
    /// <summary>
    /// Represents the R function variant.
    /// A variant of an R function. Can be loaded from an XML file format,
    /// and then modified.
    /// </summary>
    [Serializable]
    public class RFunctionVariant
    {
        #region Attributes

        /// <summary>
        /// Name of the variant, most variants HAVE names
        /// </summary>
        public string Name;
        /// <summary>
        /// Arguments that are available in this variant
        /// </summary>
        public List<RFunctionArg> Arguments;
        /// <summary>
        /// Arguments unknown to the RWizard
        /// </summary>
        [NonSerialized]
        public List<string> UnknownArguments = new List<string>();
        /// <summary>
        /// Fields marked NonSerialized are left null after deserialization. IncludedArgs recreates
        /// its list lazily for that reason.
        /// </summary>
        [NonSerialized]
        public List<RFunctionArg> _IncludedArgs = new List<RFunctionArg>();
        /// <summary>
        /// AllArgsSorted is neither filled nor read by this class.
        /// </summary>
        [NonSerialized]
        public List<RFunctionArg> AllArgsSorted = new List<RFunctionArg>();

        #endregion

        #region Accessors
        public List<RFunctionArg> IncludedArgs
        {
            get
            {
                if (_IncludedArgs == null) _IncludedArgs = new List<RFunctionArg>();
                return _IncludedArgs;
            }
        }
        /// <summary>
        /// Returns the regular and the included arguments
        /// </summary>
        /// <returns></returns>
        public List<RFunctionArg> GetRegularAndIncludedArguments()
        {
            List<RFunctionArg> Result = new List<RFunctionArg>();
            foreach (RFunctionArg Arg in Arguments) Result.Add(Arg);
            // Regular arguments always come before the included ones. A null Arguments list throws
            // here.
            foreach (RFunctionArg Arg in IncludedArgs) Result.Add(Arg);
            return Result;
        }
        /// <summary>
        /// Use without parentesis as title
        /// </summary>
        public bool UseWithoutParentesis = false;
        /// <summary>
        /// IsDefault is only stored by this class.
        /// </summary>
        public bool IsDefault = false;


        #endregion
    }
}
