using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphMenuUtils
{
    /// <summary>
    /// A drop-down of image items laid out in columns, attached to a menu item.
    /// </summary>
    public class GraphicsMenuTable
    {
        public enum SizeModeStyle
        {
            Normal,
            StrechImage
        }

        /// <summary>
        /// One image item: its file, tooltip and the object it stands for.
        /// </summary>
        public class GraphMenuItemData
        {
            public string ImageFileName = "";
            public string ToolTip = "";
            public object Tag = null;

            public GraphMenuItemData(string ImageFileName, string ToolTip, object Tag)
            {
                this.ImageFileName = ImageFileName;
                this.ToolTip = ToolTip;
                this.Tag = Tag;
            }
        }

        public ToolStripDropDown graphmenu = null;
        public int ItemHeight = 200;
        public int ItemWidth = 250;
        public int NumColumns = 1;
        public int MargenTotal = 20;
        public SizeModeStyle SizeMode = SizeModeStyle.StrechImage;

        /// <summary>
        /// Makes the image items of Items the drop-down of Menu and the table Menu's Tag. The sizes,
        /// columns and size mode are read when the drop-down opens, so they may be set afterwards.
        /// </summary>
        public static GraphicsMenuTable AddGraphMenuTable(ToolStripMenuItem Menu, List<GraphMenuItemData> Items)
        {
            GraphicsMenuTable table = new GraphicsMenuTable();
            table.graphmenu = new ToolStripDropDown();
            table.graphmenu.LayoutStyle = ToolStripLayoutStyle.Table;
            foreach (GraphMenuItemData data in Items)
            {
                // The tooltip is the item's name too, as clicks name the entry after it.
                ToolStripMenuItem item = new ToolStripMenuItem(data.ToolTip);
                item.Image = Image.FromFile(data.ImageFileName);
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                // Mono draws the name of an item on a drop-down whatever its DisplayStyle.
                item.ForeColor = Color.Transparent;
                item.ToolTipText = data.ToolTip;
                item.Tag = data;
                // Under Mono only Menu's own drop-down gives an item its owner item, which the item keeps.
                Menu.DropDownItems.Add(item);
                table.graphmenu.Items.Add(item);
            }
            table.graphmenu.Opening += table.graphmenu_Opening;
            Menu.DropDown = table.graphmenu;
            Menu.Tag = table;
            return table;
        }

        public void SetClickEvent(EventHandler Handler)
        {
            foreach (ToolStripItem item in graphmenu.Items)
            {
                item.Click += Handler;
            }
        }

        private void graphmenu_Opening(object sender, CancelEventArgs e)
        {
            ((TableLayoutSettings)graphmenu.LayoutSettings).ColumnCount = NumColumns;
            graphmenu.ImageScalingSize = new Size(ItemWidth, ItemHeight);
            foreach (ToolStripItem item in graphmenu.Items)
            {
                item.AutoSize = false;
                item.Size = new Size(ItemWidth + MargenTotal, ItemHeight + MargenTotal);
                item.ImageScaling = SizeMode == SizeModeStyle.StrechImage ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
            }
        }
    }
}
