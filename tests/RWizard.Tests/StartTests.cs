/*
 * Starts and closes the main window through MainFormFixture and checks what its start, its dialogs
 * and its close leave behind. After start, every pane belongs to the form, one script is open, and
 * R evaluates with the configured work folder as its working directory. The preferences and
 * window-size tests call the apply methods directly instead of showing dialogs modally.
 * ProgramProperties values are static, so each test saves the originals and restores them in
 * finally.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// The main window's start and close, and the dialogs that change it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void MainWindowComesUpWithPanesFirstScriptAndRunningR()
        {
            RWizardMainForm main = MainFormFixture.Start();
            try
            {
                Assert.Same(main, GlobalVarClass.MainForm);
                foreach (Control pane in new Control[] { main.rCommandReference1, main.rScripts1, main.rOutput1, main.rDataUserControl1, main.rGraphicWindow1, main.rWorkingDirBrowser1 })
                {
                    Assert.Same(main, pane.FindForm());
                }
                // Assert.Single also proves that exactly one script is open. The box's Tag is its
                // TabPage.
                TabPage page = (TabPage)Assert.Single(main.rScripts1.ScriptTextBoxes).Tag;
                // The "*" is trimmed so the name matches whether or not the tab is marked as
                // changed.
                Assert.Equal("Script1", page.Text.Trim('*'));
                Assert.Equal("2", Assert.Single(main.RWizard.EvaluateIntern("1 + 1")));
                Assert.Equal(Path.GetFullPath(ProgramProperties.Workfolder), Assert.Single(main.RWizard.EvaluateIntern("getwd()")));
            }
            finally
            {
                MainFormFixture.Close(main);
            }
        }

        [Fact]
        public void AcceptedPreferencesChangeFontFolderAndSeparatorAndSurviveSaveAndLoad()
        {
            RWizardMainForm main = MainFormFixture.Start();
            int fontSize = ProgramProperties.FontSize;
            string workfolder = ProgramProperties.Workfolder;
            string separator = ProgramProperties.DecimalSeparator;
            // TrimEnd avoids a doubled slash when the temp path already ends with one.
            string newFolder = Path.GetTempPath().TrimEnd('/') + "/rwizard-prefs";
            Directory.CreateDirectory(newFolder);
            try
            {
                PreferencesForm preferences = main.NewPreferencesForm();
                Assert.Equal(fontSize, (int)preferences.numericUpDownFontSize.Value);
                // The dialog shows the folder with backslashes, so the new folder is written into
                // the label the same way.
                Assert.Equal(workfolder.Replace('/', '\\'), preferences.labelDataPath.Text);
                preferences.numericUpDownFontSize.Value = fontSize + 3;
                preferences.labelDataPath.Text = newFolder.Replace('/', '\\');
                // The other separator is chosen so the change is visible after reloading.
                preferences.comboBoxDecimalSeparator.SelectedItem = separator == "." ? "," : ".";
                Assert.Equal(DialogResult.OK, preferences.buttonOK.DialogResult);
                // Instead of showing the dialog modally, the test checks that OK closes with
                // DialogResult.OK and then applies the form as the main window does.
                main.ApplyPreferences(preferences);

                Assert.Equal(newFolder, Assert.Single(main.RWizard.EvaluateIntern("getwd()")));
                Assert.Equal(fontSize + 3, (int)main.rScripts1.ScriptTextBoxes[0].Font.Size);
                // The settings are saved, the in-memory values are set back to the originals, and
                // the file is reloaded. The asserts then prove that the new values came from the
                // file.
                ProgramProperties.Save();
                ProgramProperties.FontSize = fontSize;
                ProgramProperties.Workfolder = workfolder;
                ProgramProperties.DecimalSeparator = separator;
                ProgramProperties.Load(false);
                Assert.Equal(fontSize + 3, ProgramProperties.FontSize);
                Assert.Equal(newFolder, ProgramProperties.Workfolder);
                Assert.Equal(separator == "." ? "," : ".", ProgramProperties.DecimalSeparator);
            }
            finally
            {
                ProgramProperties.FontSize = fontSize;
                ProgramProperties.Workfolder = workfolder;
                ProgramProperties.DecimalSeparator = separator;
                MainFormFixture.Close(main);
            }
        }

        [Fact]
        public void WindowSizeDialogAppliesAFixedSizeToThePanes()
        {
            RWizardMainForm main = MainFormFixture.Start();
            WindowSizeDialog dialog = new WindowSizeDialog(main);
            try
            {
                dialog.Show();
                dialog.radioButtonFixed.Checked = true;
                dialog.numericUpDownWidth.Value = 640;
                dialog.numericUpDownHeight.Value = 420;
                dialog.buttonApply.PerformClick();
                Assert.Equal(DockStyle.None, main.splitContainer1.Dock);
                Assert.Equal(new System.Drawing.Size(640, 420), main.splitContainer1.Size);
                Assert.False(ProgramProperties.WindowStyleFill);
                Assert.Equal(640, ProgramProperties.WindowSizeX);
                dialog.radioButtonFill.Checked = true;
                dialog.buttonApply.PerformClick();
                Assert.Equal(DockStyle.Fill, main.splitContainer1.Dock);
            }
            finally
            {
                // The fill style is restored because the fixed size was written to the shared
                // settings.
                ProgramProperties.WindowStyleFill = true;
                dialog.Close();
                MainFormFixture.Close(main);
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheManuals()
        {
            RWizardMainForm main = MainFormFixture.Start();
            int fontSize = ProgramProperties.FontSize;
            // The manuals file is deleted first so that its existence afterwards shows that
            // closing wrote it.
            File.Delete(ProgramProperties.AppDataPath + "/RManuals.sav");
            ProgramProperties.FontSize = fontSize + 1;
            // Closing saves the raised font size. Resetting it in memory and then loading proves
            // that the saved value came from the close.
            MainFormFixture.Close(main);
            ProgramProperties.FontSize = fontSize;
            ProgramProperties.Load(false);
            try
            {
                Assert.Equal(fontSize + 1, ProgramProperties.FontSize);
                Assert.True(File.Exists(ProgramProperties.AppDataPath + "/RManuals.sav"));
            }
            finally
            {
                ProgramProperties.FontSize = fontSize;
                // Saving the original value brings the settings file back to its state before the
                // test.
                ProgramProperties.Save();
            }
        }
    }
}
