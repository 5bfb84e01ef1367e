namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// An image of a graphic menu with the function it opens: &lt;GraphicEntry Image ImageTooltip&gt;.
    /// </summary>
    public class GraphicEntry : MenuComponent
    {
        public Function Function = null;
        public string ImagePath = "";
        public string ImageToolTip = "";
    }
}
