using System;

namespace RWizard
{
    /// <summary>
    /// An argument of an application function that is edited with a viewer (value set, data
    /// columns, data values, colour or font picker...).
    /// </summary>
    public class RWizardApplicationGenericArgument
    {
        public string Name = "";
        /// <summary>
        /// "", "TaxTree", "Map", "DataColumnsViewer", "DataValuesViewer", "ColorPicker",
        /// "FontPicker" or "ValueSet".
        /// </summary>
        public string Viewer = "";
        /// <summary>
        /// Name of the argument whose value is the data set the viewer reads.
        /// </summary>
        public string SecondValueField = "";
        public bool RemoveQutos = false;
        public bool AllowMultiSelect = false;
        public ArgumentPossibleValues PosibleValues = null;
        public string Tag = "";
        public string Condition = "";
    }
}
