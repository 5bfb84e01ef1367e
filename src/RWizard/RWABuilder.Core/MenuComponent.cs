namespace RWABuilder.Core
{
    /// <summary>
    /// Base of every element of an application menu design.
    /// </summary>
    public abstract class MenuComponent
    {
    }
}
