/*
 * Holds one menu function of the V1 application model as public fields, whose defaults mean no
 * data, no column limits, empty text and DataMode.None.
 */
using System;
using System.Collections.Generic;

namespace RWizard
{
    /// <summary>
    /// One function entry of an RWizard application menu (V1 application XML model).
    /// </summary>
    public class RWizardApplicationsFunction
    {
        public string Name = "";
        public string Variant = "";
        public bool HasData = false;
        public bool DataHeader = false;
        public string ExampleData = "";
        /// <summary>
        /// -1 means no column limit; WriteFunctionToXML only writes the value when it is set.
        /// </summary>
        public int StartColumn = -1;
        public int EndColumn = -1;
        public string PDF = "";
        public bool RemoveQutoationMarks = false;
        public DataMode DataMode = DataMode.None;
        /// <summary>
        /// Every list starts empty rather than null, so callers can add to or iterate them without
        /// null checks.
        /// </summary>
        public List<string> PreCommands = new List<string>();
        public List<string> ExecuteCommandOnce = new List<string>();
        public List<string> DataArguments = new List<string>();
        public List<string> RequiredArguments = new List<string>();
        public List<string> ReadOnlyArguments = new List<string>();
        public List<string> ArgumentsWithVariable = new List<string>();
        /// <summary>
        /// These are lists of pairs rather than dictionaries, so a key may repeat and insertion
        /// order is kept.
        /// </summary>
        public List<KeyValuePair<string, string>> ArgumentsToSet = new List<KeyValuePair<string, string>>();
        public List<KeyValuePair<string, string>> ArgumentsWithVariableValue = new List<KeyValuePair<string, string>>();
        public List<RWizardApplicationGenericArgument> Arguments = new List<RWizardApplicationGenericArgument>();
        public List<RWizardApplicationsFunctionFunctionArgument> FunctionArguments = new List<RWizardApplicationsFunctionFunctionArgument>();
    }
}
