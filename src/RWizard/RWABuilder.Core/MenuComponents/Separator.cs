namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// A menu separator: &lt;Separator/&gt;.
    /// </summary>
    public class Separator : MenuComponent
    {
    }
}
