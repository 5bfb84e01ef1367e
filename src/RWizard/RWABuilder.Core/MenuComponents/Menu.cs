/*
 * Keeps child menu components in a public list that callers fill directly, and hands them out as a
 * read-only view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// A menu holding other menu components.
    /// </summary>
    public class Menu : MenuComponent
    {
        public List<MenuComponent> Items = new List<MenuComponent>();

        public ReadOnlyCollection<MenuComponent> MenuComponents
        {
            // The view wraps Items rather than copying it, so later additions to Items show
            // through it.
            get { return Items.AsReadOnly(); }
        }
    }
}
