using System;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The Preferences dialog.
    /// </summary>
    public class PreferencesForm : Form
    {
        public RadioButton radioButtonMirrorAutoSelect = new RadioButton();
        public CheckBox checkBoxCheckApps = new CheckBox();
        public CheckBox checkBoxCheckUpdates = new CheckBox();
        public CheckBox checkBoxAutoUpdateVars = new CheckBox();
        public CheckBox checkBoxExternGraphicWindow = new CheckBox();
        public CheckBox checkBoxShowLabels = new CheckBox();
        public Label labelDataPath = new Label();
        public Label labelPackageManualsBaseFolder = new Label();
        public Label labelRVersion = new Label();
        public NumericUpDown numericUpDownFontSize = new NumericUpDown();
        public NumericUpDown numericUpDownDataLimit = new NumericUpDown();
        public NumericUpDown numericUpDownDataLimitColumns = new NumericUpDown();
        public ComboBox comboBoxEvalMethodPro = new ComboBox();
        public ComboBox comboBoxDecimalSeparator = new ComboBox();
        public ComboBox comboBoxManualExtensions = new ComboBox();
        public TextBox textBoxRepositary = new TextBox();

        public PreferencesForm(RWizardMainForm MainForm, string CurrentManualExtension)
        {
            throw new NotImplementedException();
        }
    }
}
