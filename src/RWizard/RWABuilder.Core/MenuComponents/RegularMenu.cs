namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// A submenu: &lt;Menu Name&gt;.
    /// </summary>
    public class RegularMenu : Menu
    {
        public string Name = "";
    }
}
