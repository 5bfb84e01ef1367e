using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// Sets the size of the main window's panes: filling the window, or a fixed width and height
    /// (kept in ProgramProperties, applied at start by the RWizardMainForm constructor).
    /// </summary>
    public partial class WindowSizeDialog : Form
    {
        public RWizardMainForm MainForm;

        public WindowSizeDialog(RWizardMainForm MainForm)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            radioButtonFill.Checked = ProgramProperties.WindowStyleFill;
            radioButtonFixed.Checked = !ProgramProperties.WindowStyleFill;
            numericUpDownWidth.Value = ProgramProperties.WindowSizeX;
            numericUpDownHeight.Value = ProgramProperties.WindowSizeY;
        }

        /// <summary>
        /// Keeps the chosen size in ProgramProperties and applies it to the main form's panes.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            ProgramProperties.WindowStyleFill = radioButtonFill.Checked;
            ProgramProperties.WindowSizeX = (int)numericUpDownWidth.Value;
            ProgramProperties.WindowSizeY = (int)numericUpDownHeight.Value;
            if (ProgramProperties.WindowStyleFill)
            {
                MainForm.splitContainer1.Dock = DockStyle.Fill;
            }
            else
            {
                MainForm.splitContainer1.Dock = DockStyle.None;
                MainForm.splitContainer1.Width = ProgramProperties.WindowSizeX;
                MainForm.splitContainer1.Height = ProgramProperties.WindowSizeY;
            }
        }
    }
}
