using System;
using System.Drawing;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The output pane.
    /// </summary>
    public class ROutput : UserControl
    {
        public delegate void ErrorMessageHandler(string FilePath, Color TextColor);

        public ErrorMessageHandler ErrorMessageDelegate;
        public RWizardEngine Engine = null;
        public RWizardMainForm MainForm = null;
        public RPackages rPackages = null;

        public void SetFont(int Size)
        {
            throw new NotImplementedException();
        }

        public void Clear()
        {
            throw new NotImplementedException();
        }
    }
}
