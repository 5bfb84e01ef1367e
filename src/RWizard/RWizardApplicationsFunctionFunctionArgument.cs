using System;

namespace RWizard
{
    /// <summary>
    /// An argument whose value is the call of another function.
    /// </summary>
    public class RWizardApplicationsFunctionFunctionArgument
    {
        public string Name = "";
        public RWizardApplicationsFunction Function = null;
    }
}
