using System;
using System.Collections.Generic;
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

        public static GraphicsMenuTable AddGraphMenuTable(ToolStripMenuItem Menu, List<GraphMenuItemData> Items)
        {
            throw new NotImplementedException();
        }

        public void SetClickEvent(EventHandler Handler)
        {
            throw new NotImplementedException();
        }
    }
}
