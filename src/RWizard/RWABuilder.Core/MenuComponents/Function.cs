/*
 * Holds the settings of one function menu entry as public fields with non-null defaults, so
 * readers can use the strings and lists without null checks. Arguments come in two lists. Plain
 * Argument entries each point back to their owning Function. CallArgument entries take as their
 * value the call of another function, with its own list of preset Arg entries.
 */
using System.Collections.Generic;

namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// A menu entry that opens the function editor: &lt;Function&gt;.
    /// </summary>
    public class Function : MenuComponent
    {
        public string Name = "";
        public string Caption = "";
        public bool HasData = false;
        public bool DataHeader = false;
        public bool RemoveQuotationMarks = false;
        public string ExampleData = "";
        /// <summary>
        /// Both column bounds start at -1, unlike PDFPageNumber, which starts at 1.
        /// </summary>
        public int StartColumn = -1;
        public int EndColumn = -1;
        public string PDFName = "";
        public int PDFPageNumber = 1;
        public string PreCommand = "";
        public List<string> PreProgramOnce = new List<string>();
        public bool IsDefault = false;
        public List<Argument> RegularArgumentList = new List<Argument>();
        public List<CallArgument> FunctionCallsArgumentList = new List<CallArgument>();

        /// <summary>
        /// An argument of the function: &lt;Argument&gt; with its &lt;Viewer Type/&gt;.
        /// </summary>
        public class Argument
        {
            public enum ViewerType
            {
                None,
                TaxTree,
                Map,
                DataColumns,
                DataValues,
                ColorPicker,
                FontPicker,
                ValueSet
            }

            /// <summary>
            /// The constructor stores the owner but does not add the argument to
            /// RegularArgumentList, so adding it there is a separate step.
            /// </summary>
            public Function Parent = null;
            public string Name = "";
            public string Value = "";
            public bool IsDataArgument = false;
            public bool IsRequired = false;
            public bool IsReadOnly = false;
            public bool AllowMultiselect = false;
            public bool RemoveQuotationMarks = false;
            public string DependsFrom = "";
            public ViewerType Viewer = ViewerType.None;
            public List<string> ValueSet = new List<string>();

            /// <summary>
            /// There is no parameterless constructor, so every Argument needs a name and an owner,
            /// while all other fields keep their defaults until set.
            /// </summary>
            public Argument(string Name, Function Parent)
            {
                this.Name = Name;
                this.Parent = Parent;
            }
        }

        /// <summary>
        /// An argument whose value is the call of another function: &lt;FunctionArgument&gt;.
        /// </summary>
        public class CallArgument
        {
            public string Name = "";
            public string FunctionName = "";
            public string Variant = "";
            /// <summary>
            /// Starts empty, and each Arg carries a name, a value and an IsReadOnly flag, which
            /// default to empty strings and false.
            /// </summary>
            public List<Arg> ArgumentList = new List<Arg>();

            /// <summary>
            /// A preset argument of the called function.
            /// </summary>
            public class Arg
            {
                public string Name = "";
                public string Value = "";
                public bool IsReadOnly = false;
            }
        }
    }
}
