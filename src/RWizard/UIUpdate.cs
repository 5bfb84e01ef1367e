using System;

namespace RWizard
{
    /// <summary>
    /// An update of a version of the update file: &lt;Update Number Description/&gt;.
    /// </summary>
    public class UIUpdate
    {
        public string Number = "";
        public string Description = "";
    }
}
