using System;
using RWABuilder.Core.MenuComponents;

namespace RWABuilder.Core
{
    /// <summary>
    /// An application menu design read from a V2 application XML file.
    /// </summary>
    public class MenuDesign
    {
        /// <summary>
        /// The &lt;RWApp&gt; element, a Menu.
        /// </summary>
        public MenuComponent Root = new Menu();
        /// <summary>
        /// The file name without ".xml": the application's R package.
        /// </summary>
        public string Name = "";

        public static MenuDesign LoadFromFile(string FileName)
        {
            throw new NotImplementedException();
        }
    }
}
