using System;
using System.Collections.Generic;

namespace RWizard
{
    /// <summary>
    /// A version of a product of the update file: &lt;Version Number Description&gt;.
    /// </summary>
    public class UIVersion
    {
        public string Number = "";
        public string Description = "";
        public List<UIUpdate> Updates = new List<UIUpdate>();
    }
}
