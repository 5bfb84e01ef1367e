using System;
using System.Collections.Generic;

namespace RWizard
{
    /// <summary>
    /// A product of the update file: &lt;Product Name Description&gt;.
    /// </summary>
    public class UIProduct
    {
        public string Name = "";
        public string Description = "";
        public List<UIVersion> Versions = new List<UIVersion>();
    }
}
