using System;
using System.Collections;

namespace RWizard
{
    /// <summary>
    /// The values a ValueSet argument can take.
    /// </summary>
    public class ArgumentPossibleValues
    {
        public bool AllowMultiSelect = false;
        public ArrayList Values = new ArrayList();

        public ArgumentPossibleValues(bool AllowMultiSelect, ArrayList Values)
        {
            this.AllowMultiSelect = AllowMultiSelect;
            this.Values = Values;
        }
    }
}
