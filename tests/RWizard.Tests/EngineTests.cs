/*
 * Tests RWizardEngine against a running R. EngineFixture starts one engine joined to an output
 * pane and shares it across EngineTests, so each test clears the pane first and must not rely on
 * order. The tests cover how EvaluateIntern returns values and errors as string lines, how
 * Evaluate echoes commands to the pane and writes errors and warnings to ErrorFile.txt, the
 * working folder, plot files, finding R, and wait-status events. EngineStartTests starts its own
 * engine to check auto-execute scripts and what happens after Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// One R for the engine tests, joined to an output pane as RWizardMainForm joins them.
    /// </summary>
    public class EngineFixture : IDisposable
    {
        public ROutput Output = new ROutput();
        public RWizardEngine Engine;

        public EngineFixture()
        {
            ProgramProperties.Load(false);
            Output.CreateControl();
            Engine = new RWizardEngine(ProgramProperties.RPath, Output, "/nonexistent/AutoExecuteFolder");
            // The pane is given the engine after the engine is built, since the engine constructor
            // already needs the pane.
            Output.Engine = Engine;
        }

        public void Dispose()
        {
            Engine.Close();
        }
    }

    public class EngineTests : IClassFixture<EngineFixture>
    {
        private readonly EngineFixture F;

        public EngineTests(EngineFixture Fixture)
        {
            F = Fixture;
            // The fixture is shared, so earlier tests' output is cleared before each test.
            F.Output.Clear();
        }

        [Fact]
        public void EvaluateInternReturnsValuesAsTheCallersReadThem()
        {
            F.Engine.EvaluateIntern("d <- data.frame(a = c(1.5, 2), b = c('x', 'y'))");
            Assert.Equal(new List<string> { "a", "b" }, F.Engine.EvaluateIntern("names(d)"));
            // A data frame comes back one line per column, each in R's c(...) form.
            Assert.Equal(new List<string> { "c(1.5, 2)", "c(\"x\", \"y\")" }, F.Engine.EvaluateIntern("d"));
            Assert.Contains("stats", F.Engine.EvaluateIntern("library(base)"));
            Assert.Contains("tools", F.Engine.EvaluateIntern(".packages(all = TRUE)"));
            // An assignment returns the assigned value.
            Assert.Equal(new List<string> { "7" }, F.Engine.EvaluateIntern("x7 <- 7"));
            List<string> missing = F.Engine.EvaluateIntern("X_not_there");
            Assert.Single(missing);
            // An R error comes back as a single result line, not as an exception.
            Assert.Contains("Error", missing[0]);
            Assert.Contains("object 'X_not_there' not found", missing[0]);
        }

        [Fact]
        public void AvailablePackagesListsNamesBeforeVersions()
        {
            string repo = Path.Combine(Path.GetTempPath(), "repo" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repo + "/src/contrib");
            File.WriteAllText(repo + "/src/contrib/PACKAGES", "Package: alpha\nVersion: 1.2\n\nPackage: beta\nVersion: 3.4\n");
            List<string> lines = F.Engine.EvaluateIntern("available.packages(repos = \"file://" + repo + "\", type = \"source\")");
            // Names come first, then versions, so the first four lines are both names followed by
            // both versions.
            Assert.Equal(new List<string> { "alpha", "beta", "1.2", "3.4" }, lines.Take(4).ToList());
            Directory.Delete(repo, true);
        }

        [Fact]
        public void EvaluateShowsTheCommandAndItsOutputAndErrorsGoToTheErrorFileAsRWordsThem()
        {
            // Each command line is echoed with a "> " prompt before the output.
            F.Engine.Evaluate("y <- 1:3\nprint(y * 2)", true, true, F.Output);
            Assert.Equal("> y <- 1:3\n> print(y * 2)\n[1] 2 4 6\n", F.Output.richTextBoxOutput.Text);

            string errorFile = ProgramProperties.AppDataPath + "/ErrorFile.txt";
            // The flag is static, so it is reset before the error is raised.
            RWizardEngine.bErrorOcurred = false;
            F.Engine.Evaluate("stop('broken here')", false, true, F.Output);
            Assert.True(RWizardEngine.bErrorOcurred);
            Assert.Equal("Error: broken here\n", File.ReadAllText(errorFile));

            F.Output.Clear();
            // Invoke runs the delegate on the pane's thread; this works because the fixture
            // created the control.
            F.Output.Invoke(F.Output.ErrorMessageDelegate, new object[] { errorFile, Color.Red });
            Assert.Contains("broken here", F.Output.richTextBoxOutput.Text);
            F.Output.richTextBoxOutput.Select(1, 1);
            // Only the colour of one character inside the text is checked.
            Assert.Equal(Color.Red.ToArgb(), F.Output.richTextBoxOutput.SelectionColor.ToArgb());

            F.Engine.Evaluate("log(-1)", false, true, F.Output);
            Assert.Equal("Warning message:\nIn log(-1) : NaNs produced\n", File.ReadAllText(errorFile));
            F.Engine.Evaluate("x <- 1 +* 2", false, true, F.Output);
            // A parse error gives R's message with the caret line that marks the position.
            Assert.Equal("Error: <text>:1:9: unexpected '*'\n1: x <- 1 +*\n            ^\n", File.ReadAllText(errorFile));
        }

        [Fact]
        public void PrintedHelpGoesToTheOutputPane()
        {
            F.Engine.EvaluateIntern("library(stats)");
            F.Engine.EvaluateIntern("HELP_RETURN99 <- help(lm)");
            F.Engine.EvaluateIntern("print(HELP_RETURN99)");
            F.Engine.EvaluateIntern("rm(HELP_RETURN99)");
            // Printing a help object writes its text into the output pane.
            Assert.Contains("Fitting Linear Models", F.Output.richTextBoxOutput.Text);
        }

        [Fact]
        public void WorkingFolderPlotsAndRPath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            F.Engine.setWorkingFolder(folder);
            Assert.Equal(folder, F.Engine.EvaluateIntern("getwd()")[0]);

            F.Engine.Evaluate("plot(1:10)", false, true, F.Output);
            // Plot output appears as PNG files in the app data folder.
            Assert.NotEmpty(Directory.GetFiles(ProgramProperties.AppDataPath, "*.png"));

            Version version;
            string home = RWizardEngine.GetRPath(out version);
            Assert.True(File.Exists(home + "/bin/R"));
            // The version from GetRPath must match what the running R reports.
            Assert.Equal(F.Engine.EvaluateIntern("as.character(getRversion())")[0], version.ToString());
        }

        [Fact]
        public void WaitStatusIsRaisedAroundALongEvaluation()
        {
            List<bool> states = new List<bool>();
            // The second event argument holds the wait flag.
            EventHandler<object[]> handler = (s, a) => states.Add((bool)a[1]);
            F.Engine.WaitStatusChanged += handler;
            F.Engine.EvaluateIntern("1 + 1");
            Assert.Empty(states);
            F.Engine.EvaluateIntern("Sys.sleep(1.5)");
            F.Engine.WaitStatusChanged -= handler;
            // The quick command raises nothing, and the 1.5 s sleep raises true and then false.
            Assert.Equal(new List<bool> { true, false }, states);
        }
    }

    public class EngineStartTests
    {
        [Fact]
        public void AutoExecuteScriptsRunAtStartAndCloseEndsR()
        {
            ProgramProperties.Load(false);
            string folder = Path.Combine(Path.GetTempPath(), "auto" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "/start.R", "auto_value <- 41 + 1\n");
            // The start.R script in the folder runs when the engine starts, so auto_value exists
            // at once.
            RWizardEngine engine = new RWizardEngine("", new ROutput(), folder);
            Assert.Equal("42", engine.EvaluateIntern("auto_value")[0]);
            engine.Close();
            // After Close, evaluating must throw InvalidOperationException or a subclass.
            Assert.ThrowsAny<InvalidOperationException>(() => engine.EvaluateIntern("1"));
            Directory.Delete(folder, true);
        }
    }
}
