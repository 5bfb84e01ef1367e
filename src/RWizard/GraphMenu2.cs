/*
 * Shows a graphic menu as a window, titled with the menu's name, that lists each entry's tooltip
 * in the menu's order.
 */
using System;
using System.Windows.Forms;
using RWABuilder.Core.MenuComponents;

namespace RWizard
{
    /// <summary>
    /// Lists the entries of a graphic menu.
    /// </summary>
    public partial class GraphMenu2 : Form
    {
        public GraphMenu2(RWizardMainForm MainForm, GraphicMenu Menu)
        {
            InitializeComponent();
            this.Text = Menu.Name;
            // Every menu component must be a GraphicEntry, or the foreach cast throws
            // InvalidCastException.
            foreach (GraphicEntry entry in Menu.MenuComponents) listBoxEntries.Items.Add(entry.ImageToolTip);
        }
    }
}
