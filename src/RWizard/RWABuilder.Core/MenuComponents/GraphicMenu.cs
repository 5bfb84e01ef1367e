namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// A menu of images, each a GraphicEntry: &lt;GraphicMenu Name ImageWidth ImageHeight MinNumberColumns&gt;.
    /// </summary>
    public class GraphicMenu : Menu
    {
        public string Name = "";
        public int ImageWidth = 200;
        public int ImageHeight = 250;
        public int MinimumNumberOfColumns = 1;
    }
}
