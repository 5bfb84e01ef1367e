using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RWizard.Tests
{
    public class SmallDialogTests
    {
        [Fact]
        public void AboutBoxShowsNameVersionAndCopyrightOfTheAssembly()
        {
            AboutBox1 about = new AboutBox1();
            Assert.Equal("RWizard", about.labelProductName.Text);
            Assert.Equal("Version 1.0.0.0", about.labelVersion.Text);
            Assert.Equal("Copyright © RWizard developers", about.labelCopyright.Text);
        }

        [Fact]
        public void SplashShowsNameAndHidesItselfWhenItsTimerFires()
        {
            SplashWindow splash = new SplashWindow();
            Assert.Equal("RWizard", splash.labelProductName.Text);
            Assert.Equal(FormBorderStyle.None, splash.FormBorderStyle);
            // A short interval keeps the test fast. The loop pumps messages for up to 5 s until
            // the timer's tick hides the form.
            splash.Temporizador.Interval = 100;
            splash.Show();
            Stopwatch watch = Stopwatch.StartNew();
            while (splash.Visible && watch.ElapsedMilliseconds < 5000) Application.DoEvents();
            Assert.False(splash.Visible);
            Assert.False(splash.Temporizador.Enabled);
            splash.Dispose();
        }

        [Fact]
        public void WaitFormRunsOnItsOwnThreadUntilClosed()
        {
            Form owner = new Form();
            owner.Show();
            WaitformThreaded.ShowWaitForm("Please wait...", "Loading manuals", owner, false, false);
            Form wait = WaitformThreaded.WaitForm;
            // InvokeRequired shows that the wait form's handle belongs to another thread, so its
            // properties are read through Invoke.
            Assert.True(wait.InvokeRequired);
            Assert.Equal("Please wait...", wait.Invoke(() => wait.Text));
            Assert.Equal("Loading manuals", wait.Invoke(() => wait.Controls[0].Text));
            Assert.True(wait.TopMost);
            // Closing clears the static WaitForm field and disposes the form.
            WaitformThreaded.CloseWaitForm(owner);
            Assert.Null(WaitformThreaded.WaitForm);
            Assert.True(wait.IsDisposed);
            owner.Dispose();
        }

        [Fact]
        public void PreferencesListManualExtensionsWithTheCurrentSelected()
        {
            Hashtable extensions = ProgramProperties.ManualExtensions;
            // The extension table is static and shared, so it is replaced only for this test and
            // restored in finally.
            ProgramProperties.ManualExtensions = new Hashtable { { "Zeta", "/x/Zeta.manex" }, { "Alpha", "/x/Alpha.manex" } };
            try
            {
                PreferencesForm preferences = new PreferencesForm(null, "Zeta");
                // "_default" always comes first and the names follow sorted, whatever the
                // Hashtable's order. The name passed to the constructor becomes the selected item.
                Assert.Equal(new object[] { "_default", "Alpha", "Zeta" }, preferences.comboBoxManualExtensions.Items.Cast<object>());
                Assert.Equal("Zeta", preferences.comboBoxManualExtensions.SelectedItem);
                Assert.Equal(new object[] { "Parse", "Eager", "RGui", "ScriptMode" }, preferences.comboBoxEvalMethodPro.Items.Cast<object>());
                Assert.Equal(new object[] { ".", "," }, preferences.comboBoxDecimalSeparator.Items.Cast<object>());
            }
            finally
            {
                ProgramProperties.ManualExtensions = extensions;
            }
        }
    }
}
