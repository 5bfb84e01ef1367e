/*
 * Tests the VIF selection dialog on a data frame in which x2 is x1 plus small noise, so both of
 * their VIFs exceed the threshold of 10. The constructor installs usdm through the fixture,
 * computes the VIFs in R, parses them, and opens VIFSelectForm on them. Shown reads the list view
 * back as each variable's value and red marking. Click calls a private handler by reflection. The
 * tests check the marking, culture-independent reading, and how removing or re-adding a variable
 * updates both the list and the R variable VIF_variables.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ModestRAdminTools;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// The VIF dialog on a data frame whose columns x1 and x2 are nearly collinear, built as
    /// examples/VIFExample builds it, with usdm from the stand-in CRAN.
    /// </summary>
    public class VIFTests : IClassFixture<RepositoryFixture>, System.IDisposable
    {
        private readonly RepositoryFixture F;
        private VIFSelectForm Form;
        private ListView Selected;

        public VIFTests(RepositoryFixture Fixture)
        {
            F = Fixture;
            bool failed = false;
            F.Packages.InstallLibraries(new List<string> { "usdm" }, false, null, true, ref failed, true);
            // set.seed(1) makes the random data, and so the VIFs, the same on every run. x2
            // differs from x1 only by noise with sd 0.1, while x3 and x4 are independent of the
            // others.
            F.Engine.EvaluateIntern("library(usdm); set.seed(1); x1 <- rnorm(100); data <- data.frame(x1 = x1, x2 = x1 + rnorm(100, sd = 0.1), x3 = rnorm(100), x4 = runif(100))");
            // VIF_variables holds the current selection in R, and the form keeps it up to date, as
            // the remove test checks.
            F.Engine.EvaluateIntern("VIF_variables <- names(data)");
            List<string> names = F.Engine.EvaluateIntern("names(data)");
            List<string> vifs = F.Engine.EvaluateIntern("vif(data)$VIF");
            Dictionary<string, double> varsAndVIF = new Dictionary<string, double>();
            // R prints "." as the decimal point, so the values are parsed with the invariant
            // culture.
            for (int i = 0; i < names.Count; i++) varsAndVIF[names[i]] = double.Parse(vifs[i], CultureInfo.InvariantCulture);
            Form = new VIFSelectForm(F.Engine, 10, "data", varsAndVIF);
            // With true, Find searches nested controls too, and the first match is taken.
            Selected = (ListView)Form.Controls.Find("listViewSelectedVars", true)[0];
            Form.Show();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }

        /// <summary>
        /// Variable -> (VIF shown, marked above the threshold).
        /// </summary>
        private Dictionary<string, (double, bool)> Shown()
        {
            // A red value is what marks a variable above the threshold.
            return Selected.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => (double.Parse(i.SubItems[1].Text), i.SubItems[1].ForeColor == Color.Red));
        }

        private void Click(string Handler)
        {
            // The handlers are private, so they are invoked by reflection with the form as the
            // sender.
            typeof(VIFSelectForm).GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, System.EventArgs.Empty });
        }

        [Fact]
        public void ListsEveryVariableWithItsVIFAndMarksTheHighOnes()
        {
            Dictionary<string, (double, bool)> shown = Shown();
            Assert.Equal(new[] { "x1", "x2", "x3", "x4" }, shown.Keys.OrderBy(k => k));
            Assert.True(shown["x1"].Item1 > 10 && shown["x1"].Item2 && shown["x2"].Item1 > 10 && shown["x2"].Item2);
            Assert.True(shown["x3"].Item1 < 10 && !shown["x3"].Item2 && shown["x4"].Item1 < 10 && !shown["x4"].Item2);
            // GetSelectedVars returns the variables in the list view's order.
            Assert.Equal(Selected.Items.Cast<ListViewItem>().Select(i => i.Text), Form.GetSelectedVars());
        }

        [Fact]
        public void RValuesAreReadUnderADecimalComma()
        {
            Dictionary<string, (double, bool)> before = Shown();
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a decimal comma. The recalculation must still read R's values
                // correctly, so the list must equal the one read under the original culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Form.RecalcularVIF();
                Assert.Equal(before, Shown());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RemovingOneRecomputesAndAddingItBackRestores()
        {
            Dictionary<string, (double, bool)> before = Shown();
            Selected.Items.Cast<ListViewItem>().Single(i => i.Text == "x1").Selected = true;
            // Without x1, x2 is no longer collinear with anything, so its VIF falls below 10 and
            // its red mark goes away.
            Click("btDeleteSelectedVars_Click");
            Dictionary<string, (double, bool)> removed = Shown();
            Assert.Equal(new[] { "x2", "x3", "x4" }, removed.Keys.OrderBy(k => k));
            Assert.True(removed["x2"].Item1 < 10 && !removed["x2"].Item2);
            Assert.Equal(new List<string> { "x2", "x3", "x4" }, F.Engine.EvaluateIntern("VIF_variables"));
            Assert.Equal(removed.Keys, Form.GetSelectedVars());

            ListBox removedVars = (ListBox)Form.Controls.Find("listBoxRemovedVars", true)[0];
            // x1 is the only removed variable. Adding it back restores every value and mark
            // exactly and empties the removed list.
            removedVars.SelectedIndex = 0;
            Click("buttonAddAgain_Click");
            Assert.Equal(before, Shown());
            Assert.Equal(new List<string> { "x1", "x2", "x3", "x4" }, F.Engine.EvaluateIntern("VIF_variables"));
            Assert.Empty(removedVars.Items);
        }
    }
}
