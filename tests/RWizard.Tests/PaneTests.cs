/*
 * Drives the data, graphics and working-folder panes against the shared R engine and checks what
 * each shows after R code runs. Show runs a script, refreshes the data list and selects one
 * variable, leaving dataGridViewData filled for the assertions. ClickHeader calls the private
 * column-header handler to sort. Tests that change global ProgramProperties set them only around
 * the call they affect. The working-folder test restores the folder setting and deletes its
 * temporary folder in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// The data, graphics and working-folder panes, refreshed after a script runs as the script
    /// editor refreshes them.
    /// </summary>
    public class PaneTests : IClassFixture<EngineFixture>
    {
        private readonly EngineFixture F;
        /// <summary>
        /// A fresh control for each test instance; the constructor creates its handle without
        /// placing it on a form.
        /// </summary>
        private readonly RDataUserControl Data = new RDataUserControl();

        public PaneTests(EngineFixture Fixture)
        {
            F = Fixture;
            Data.Engine = F.Engine;
            Data.CreateControl();
        }

        private DataGridView Show(string Script, string VarName)
        {
            // Output from the run goes to the fixture's output pane.
            F.Engine.Evaluate(Script, false, true, F.Output);
            Data.UpdateDataList();
            // Selecting the item loads that variable into the grid; First throws if the name is
            // not listed.
            Data.listViewData.Items.Cast<ListViewItem>().First(i => i.Text == VarName).Selected = true;
            return Data.dataGridViewData;
        }

        private static object[] Column(DataGridView Grid, int Index)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Index].Value).ToArray();
        }

        private void ClickHeader(int Index)
        {
            // Reflection invokes the private handler with column Index, row -1 for the header, and
            // one left click.
            typeof(RDataUserControl).GetMethod("dataGridViewData_ColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Data, new object[] { Data.dataGridViewData, new DataGridViewCellMouseEventArgs(Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        [Fact]
        public void DataFrameMadeByAScriptAppearsWithItsRowsAndColumns()
        {
            // The comma separator applies only while the grid is filled, and is restored before
            // the assertions.
            ProgramProperties.DecimalSeparator = ",";
            DataGridView grid = Show("d1 <- data.frame(n = c(2.5, 10, 9), s = c('b', 'a, \"q\"', 'c'))\nm1 <- matrix(1:4, 2)\nf1 <- function() 1", "d1");
            ProgramProperties.DecimalSeparator = ".";
            Assert.Equal(RDataTypes.Matrix, Data.DataList.First(d => d.VarName == "m1").DataType);
            Assert.Equal(RDataTypes.Function, Data.DataList.First(d => d.VarName == "f1").DataType);
            // The first column has an empty header and holds row names as strings. Numbers stay
            // doubles, and strings keep their commas and quotes.
            Assert.Equal(new[] { "", "n", "s" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal(new object[] { "1", "2", "3" }, Column(grid, 0));
            Assert.Equal(new object[] { 2.5, 10.0, 9.0 }, Column(grid, 1));
            Assert.Equal(new object[] { "b", "a, \"q\"", "c" }, Column(grid, 2));
            // The stored value is 2.5; the displayed text uses the comma that was active when the
            // grid was filled.
            Assert.Equal("2,5", grid.Rows[0].Cells[1].FormattedValue);
        }

        [Fact]
        public void NumericColumnSortsAsNumbersBothWays()
        {
            DataGridView grid = Show("d2 <- data.frame(n = c(10, 9, 100))", "d2");
            // The first click sorts by numeric value: 9, 10, 100, not the text order 10, 100, 9.
            ClickHeader(1);
            Assert.Equal(new object[] { 9.0, 10.0, 100.0 }, Column(grid, 1));
            ClickHeader(1);
            Assert.Equal(new object[] { 100.0, 10.0, 9.0 }, Column(grid, 1));
            // After the descending sort the rows are 100, 10, 9, so row 1's 10 becomes null. The
            // third click sorts ascending again, with the null first.
            grid.Rows[1].Cells[1].Value = null;
            ClickHeader(1);
            Assert.Equal(new object[] { null, 9.0, 100.0 }, Column(grid, 1));
        }

        [Fact]
        public void RowAndColumnLimitsHold()
        {
            // A 40 by 5 matrix (200 values in 40 rows) is limited to its first 5 rows and 2
            // columns, V1 and V2.
            ProgramProperties.DataLimitRows = 5;
            ProgramProperties.DataLimitColumns = 2;
            DataGridView grid = Show("big <- matrix(1:200, 40)", "big");
            ProgramProperties.DataLimitRows = 1000;
            ProgramProperties.DataLimitColumns = 100;
            Assert.Equal(5, grid.Rows.Count);
            Assert.Equal(new[] { "", "V1", "V2" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
        }

        [Fact]
        public void RefreshKeepsTheSelectedDataAndShowsItsNewValues()
        {
            // A plain vector is shown as one column headed by the variable's name.
            Show("d3 <- 1:3", "d3");
            F.Engine.Evaluate("d3 <- 1:4", false, true, F.Output);
            // Refresh keeps d3 selected and reloads it, so the grid grows to 4 rows.
            Data.toolStripButtonRefresh.PerformClick();
            Assert.Equal(4, Data.dataGridViewData.Rows.Count);
            Assert.Equal(new[] { "", "d3" }, Data.dataGridViewData.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
        }

        [Fact]
        public void APlotMadeByAScriptIsShown()
        {
            // Clearing the PNG files in AppDataPath means the first UpdateGraphic finds no image.
            foreach (string file in Directory.GetFiles(ProgramProperties.AppDataPath, "*.png")) File.Delete(file);
            RGraphicWindow graphic = new RGraphicWindow();
            graphic.UpdateGraphic();
            Assert.Null(graphic.pictureBoxGraphic.Image);
            F.Engine.Evaluate("plot(1:10)", false, true, F.Output);
            graphic.UpdateGraphic();
            // The plot R writes is expected to be 600 pixels wide.
            Assert.Equal(600, graphic.pictureBoxGraphic.Image.Width);
        }

        [Fact]
        public void WorkingFolderListsAFileWrittenByARunAndOpensAnRFileAsAScript()
        {
            RWizardMainForm main = MainFormFixture.Start();
            // A unique temporary folder serves as both ProgramProperties.Workfolder and R's
            // working folder.
            string folder = Path.Combine(Path.GetTempPath(), "wf" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string old = ProgramProperties.Workfolder;
            try
            {
                ProgramProperties.Workfolder = folder;
                RWorkingDirectoryBrowser browser = main.rWorkingDirBrowser1;
                browser.UpdateWorkingDirectory();
                // The new folder starts empty.
                Assert.Empty(browser.listBoxFiles.Items);
                main.RWizard.setWorkingFolder(folder);
                main.rScripts1.CurrentScriptTextBox.Text = "writeLines('x <- 1', 'a.R')";
                // The script writes a.R into R's working folder, and the browser lists it after
                // the run.
                main.rScripts1.Execute_Click(null, EventArgs.Empty);
                Assert.Equal(new object[] { "a.R" }, browser.listBoxFiles.Items.Cast<object>());
                browser.listBoxFiles.SelectedIndex = 0;
                // Double-clicking a listed R file opens it in a script tab.
                typeof(RWorkingDirectoryBrowser).GetMethod("listBoxFiles_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(browser, new object[] { null, EventArgs.Empty });
                Assert.Equal("x <- 1\n", main.rScripts1.CurrentScriptTextBox.Text);
                // The tab's Tag holds the file name, a flag that is false here, and the full path
                // joined with a forward slash.
                Assert.Equal(new object[] { "a.R", false, folder + "/a.R" }, (object[])((TabPage)main.rScripts1.CurrentScriptTextBox.Tag).Tag);
            }
            finally
            {
                ProgramProperties.Workfolder = old;
                MainFormFixture.Close(main);
                Directory.Delete(folder, true);
            }
        }
    }
}
