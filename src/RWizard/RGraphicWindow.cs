using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The graphics pane: the newest plot that R wrote into ProgramProperties.AppDataPath.
    /// </summary>
    public partial class RGraphicWindow : UserControl
    {
        public RWizardEngine Engine = null;

        public RGraphicWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the newest plot; the script editor calls it after a run.
        /// </summary>
        public void UpdateGraphic()
        {
            string newest = Directory.GetFiles(ProgramProperties.AppDataPath, "*.png").OrderBy(f => File.GetLastWriteTimeUtc(f)).LastOrDefault();
            if (newest == null) return;
            Image old = pictureBoxGraphic.Image;
            // A copy, so that R can write the file again while it is shown.
            using (FileStream stream = new FileStream(newest, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image image = Image.FromStream(stream))
            {
                pictureBoxGraphic.Image = new Bitmap(image);
            }
            if (old != null) old.Dispose();
        }
    }
}
