/*
 * Checks that settings written by ProgramProperties.Save are read back by Load(false). The test
 * changes three values, saves them, overwrites them in memory and reloads. The values from the
 * first Load are put back and saved again in finally, so the stored settings stay unchanged even
 * when an assertion fails.
 */
using System.IO;
using Xunit;

namespace RWizard.Tests
{
    public class ProgramPropertiesTests
    {
        [Fact]
        public void SaveThenLoadReturnsChangedSettings()
        {
            // Loads first so that the originals kept for restoring are the stored values, not
            // whatever earlier tests left in memory.
            ProgramProperties.Load(false);
            int fontSize = ProgramProperties.FontSize;
            string separator = ProgramProperties.DecimalSeparator;
            bool fill = ProgramProperties.WindowStyleFill;
            try
            {
                ProgramProperties.FontSize = 17;
                ProgramProperties.DecimalSeparator = ",";
                ProgramProperties.WindowStyleFill = false;
                ProgramProperties.Save();
                // These in-memory values differ from the saved ones, so the assertions pass only
                // if Load reads the stored settings back.
                ProgramProperties.FontSize = 9;
                ProgramProperties.DecimalSeparator = ".";
                ProgramProperties.WindowStyleFill = true;
                ProgramProperties.Load(false);
                Assert.Equal(17, ProgramProperties.FontSize);
                Assert.Equal(",", ProgramProperties.DecimalSeparator);
                Assert.False(ProgramProperties.WindowStyleFill);
                // After Load, RCoreManFolder must name a folder that exists.
                Assert.True(Directory.Exists(ProgramProperties.RCoreManFolder));
            }
            finally
            {
                ProgramProperties.FontSize = fontSize;
                ProgramProperties.DecimalSeparator = separator;
                ProgramProperties.WindowStyleFill = fill;
                ProgramProperties.Save();
            }
        }
    }
}
