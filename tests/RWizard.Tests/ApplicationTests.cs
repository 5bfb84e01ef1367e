/*
 * Tests for application menus, run against a started main window: loading a V2 menu file, the
 * graphics menu table, turning V1 applications into V2 menus, running functions through their
 * editors, one-time commands, and installing and uninstalling .rwa archives. Each test writes its
 * application files under the startup folder, and Dispose deletes those folders again. Run starts
 * the main window and closes any modal dialog on a timer, so code that blocks on a dialog still
 * returns. Dump and Describe turn a menu tree into one string, so that two menus can be compared
 * with a single equality check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using GraphMenuUtils;
using RWABuilder.Core;
using RWABuilder.Core.MenuComponents;
using Xunit;

namespace RWizard.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so Dispose runs after each one, while the
    /// RepositoryFixture is shared by all tests in the class.
    /// </summary>
    public class ApplicationTests : IClassFixture<RepositoryFixture>, IDisposable
    {
        /// <summary>
        /// Tests write Applications, ApplicationsV2, Graphs and PDF folders under this path, and
        /// Dispose removes them.
        /// </summary>
        static readonly string Dir = Application.StartupPath;
        private readonly RepositoryFixture F;

        public ApplicationTests(RepositoryFixture Fixture)
        {
            F = Fixture;
        }

        [Fact]
        public void MenuDesignKeepsPreCommandLines()
        {
            // The assertion expects design.Name to be "rwapkg", so the design's name comes from
            // this file name without its extension.
            string file = Path.GetTempPath() + "/rwapkg.xml";
            // The PreCommand attribute holds a real line break, and the test requires it to come
            // back as "a = 1\nb = 2".
            File.WriteAllText(file, "<RWApp><Function PreCommand = \"a = 1\nb = 2\" ><Argument><Viewer Type = \"DataColumns\" /></Argument></Function></RWApp>");
            MenuDesign design = MenuDesign.LoadFromFile(file);

            // Assert.Single checks that the root menu holds exactly one component and returns it
            // for the cast to Function.
            var fn = (Function)Assert.Single(((RWABuilder.Core.MenuComponents.Menu)design.Root).MenuComponents);
            // Comparing the three values as arrays checks the name, the pre-command and the viewer
            // type in a single assertion.
            Assert.Equal(new object[] { "rwapkg", "a = 1\nb = 2", Function.Argument.ViewerType.DataColumns }, new object[] { design.Name, fn.PreCommand, fn.RegularArgumentList[0].Viewer });
        }

        [Fact]
        public void GraphicsMenuTableLaysOutColumnsAndSendsClicks()
        {
            string image = Path.GetTempPath() + "/rwa-graph.png";
            // Any loadable image will do; all three entries share this 10x10 bitmap.
            new Bitmap(10, 10).Save(image);
            ToolStripMenuItem menu = new ToolStripMenuItem("Plots");
            // Entry i gets tooltip "tip"+i and tag i. The tooltips confirm item order, and the
            // click handler identifies which entry was clicked.
            var entries = Enumerable.Range(0, 3).Select(i => new GraphicsMenuTable.GraphMenuItemData(image, "tip" + i, i)).ToList();
            GraphicsMenuTable table = GraphicsMenuTable.AddGraphMenuTable(menu, entries);
            var clicked = new List<object>();
            // The handler records each clicked item's Tag. The later check expects entries[1]
            // itself, so each menu item's Tag is its GraphMenuItemData.
            table.SetClickEvent((sender, e) => clicked.Add(((ToolStripItem)sender).Tag));
            table.ItemWidth = 120;
            table.ItemHeight = 90;
            // With two columns, the three items fill one full row and start a second: item 1 sits
            // to the right of item 0, and item 2 sits below item 0.
            table.NumColumns = 2;
            // Showing the drop-down forces a layout, so the item Bounds compared below are real
            // positions.
            table.graphmenu.Show(0, 0);

            Assert.Same(table, menu.Tag);
            var items = menu.DropDownItems.Cast<ToolStripItem>().ToArray();
            Assert.Equal(new[] { "tip0", "tip1", "tip2" }, items.Select(item => item.ToolTipText));
            Assert.Equal(new Size(120, 90), table.graphmenu.ImageScalingSize);
            Assert.True(items[1].Bounds.X > items[0].Bounds.X && items[1].Bounds.Y == items[0].Bounds.Y);
            Assert.True(items[2].Bounds.X == items[0].Bounds.X && items[2].Bounds.Y > items[0].Bounds.Y);
            // Only the second item is clicked, so exactly one entry must be recorded, and it must
            // be entries[1].
            items[1].PerformClick();
            Assert.Same(entries[1], Assert.Single(clicked));
        }

        [Fact]
        public void V1ConvertedToV2GivesTheSameMenuWithRCodeInValues()
        {
            // The V1 file goes into Applications. The test then reads it back from both the V1 and
            // the V2 application menus of the main window.
            Directory.CreateDirectory(Dir + "/Applications");
            Directory.CreateDirectory(Dir + "/Graphs");
            new Bitmap(10, 10).Save(Dir + "/Graphs/rwa1.png");
            // The XML escapes decode to the R text x <- 1 and to "a&b" with its quotes, as the
            // expected dump shows.
            File.WriteAllText(Dir + "/Applications/RwaConv.xml", "<App><MenueEntry Name=\"Stats\"><MenueEntry Name=\"Mean\">"
                + "<Function Name=\"mean\" DefaultData=\"iris\" PreCommand=\"x &lt;- 1\" PDF=\"help.pdf$3\"><RequiredArgument Name=\"x\"/><ReadOnlyArgument Name=\"trim\"/>"
                + "<SetArgument Name=\"trim\" Value=\"&quot;a&amp;b&quot;\"/><Argument Name=\"x\" Viewer=\"DataColumnsViewer\" DependsFrom=\"data\"/>"
                + "<FunctionArgument Name=\"f\" Function=\"g\" Variant=\"v\"><SetArgument Name=\"a\" Value=\"2\"/><ReadOnlyArgument Name=\"a\"/></FunctionArgument></Function></MenueEntry>"
                + "<MenueEntry Name=\"Plots\"><MenueEntry Name=\"Scatter\" Image=\"Graphs/rwa1.png\" ImageTooltip=\"Scatter\" ImageWidth=\"120\" ImageHeight=\"90\" MinNumberColumns=\"2\">"
                + "<Function Name=\"plot\"></Function></MenueEntry></MenueEntry></MenueEntry><Separator/><PDF Name=\"guide.pdf\"/></App>");
            // Passing no modal handler means any dialog that opens is only closed.
            Run(null, form =>
            {
                string v1 = Dump(Find(form.rWizardApplicationsToolStripMenuItem, "RwaConv"));
                // Both menus must give the same dump, so the V2 conversion keeps every name, tag
                // field and nesting level of the V1 menu.
                Assert.Equal(v1, Dump(Find(form.rWizardApplicationsV2ToolStripMenuItem, "RwaConv")));
                // Example for Mean: name mean, HasData False, data iris, PDF help.pdf$3,
                // pre-command x <- 1, required x, read-only trim, set trim="a&b", then x with
                // viewer DataColumnsViewer and second field data. The function argument f appears
                // as "f=" followed by g's own description. The separator appears as (-), and the
                // PDF item shows its name and then its string tag.
                Assert.Equal("RwaConv (Stats (Mean mean False iris help.pdf$3 x <- 1 x trim trim=\"a&b\" xDataColumnsViewerdata f= g False v a a=2)(Plots 90x120/2(Scatter rwa1.png Scatter plot False)))(-)(guide.pdf guide.pdf)", v1);
            });
        }

        [Fact]
        public void V2FunctionWithBareValuesAndGraphicMenuImageOpenTheEditor()
        {
            Directory.CreateDirectory(Dir + "/ApplicationsV2");
            Directory.CreateDirectory(Dir + "/Graphs");
            new Bitmap(10, 10).Save(Dir + "/Graphs/rwafn.png");
            // The function argument x offers the values mean and median through a ValueSet viewer.
            // na.rm is read-only with value TRUE. The GraphicMenu adds one image entry that calls
            // the same function.
            File.WriteAllText(Dir + "/ApplicationsV2/RwaFn.xml", "<RWApp><Function Caption = \"Fun\" Name = \"rwafun\" RemoveQuotationMarks = \"True\" >"
                + "<Argument Name = \"x\" ><Viewer Type = \"ValueSet\" ><Value>mean</Value><Value>median</Value></Viewer></Argument>"
                + "<Argument Name = \"na.rm\" ReadOnly = \"True\" Value = \"TRUE\" ><Viewer Type = \"None\" /></Argument></Function>"
                + "<GraphicMenu Name=\"Plots\"><GraphicEntry Image=\"rwafn.png\" ImageTooltip=\"Box\"><Function Name=\"rwafun\"></Function></GraphicEntry></GraphicMenu></RWApp>");
            // The function needs a manual entry for rwafun before its editor can be opened from
            // the menu.
            AddManual();
            List<string> editors = new List<string>();
            // Every editor that opens records its title, then picks the second listed value for x
            // if the viewer dialog is a SelectValueDialog, and is accepted with btAccept.
            Run(modal =>
            {
                editors.Add(modal.Text);
                // The as-cast yields null for other dialog types, and the editor is then only
                // accepted.
                SelectValueDialog dialog = ((RWFunctionEditor)modal).CreateViewerDialog("x") as SelectValueDialog;
                if (dialog != null)
                {
                    // Index 1 is median, the second Value in the ValueSet.
                    dialog.listBox1.SelectedIndex = 1;
                    ((RWFunctionEditor)modal).SetValueFromDialog("x", dialog);
                }
                ((Button)modal.Controls.Find("btAccept", true)[0]).PerformClick();
            }, form =>
            {
                Find(Find(form.rWizardApplicationsV2ToolStripMenuItem, "RwaFn"), "Fun").PerformClick();
                // The expected call shows median without quotes, as RemoveQuotationMarks asks, and
                // na.rm taken from its read-only value.
                Assert.Contains("rwafun(x = median, na.rm = TRUE)", form.rScripts1.CurrentScriptTextBox.Text);
                // Clearing the script makes the next assertion see only what the graphic entry
                // wrote.
                form.rScripts1.CurrentScriptTextBox.Text = "";
                Find(Find(form.rWizardApplicationsV2ToolStripMenuItem, "RwaFn"), "Plots").DropDownItems[0].PerformClick();
                Assert.Contains("rwafun(", form.rScripts1.CurrentScriptTextBox.Text);
            });
            // Editor titles join the application, menu and entry names with hyphens, one title per
            // opened editor, in click order.
            Assert.Equal(new[] { "RwaFn-Fun", "RwaFn-Plots-Box" }, editors);
        }

        [Fact]
        public void V1ExecuteCommandOnceRunsOnceFromTheConvertedMenu()
        {
            Directory.CreateDirectory(Dir + "/Applications");
            // The attribute command increments rwa_once on each run and creates it with 1 on the
            // first. The nested element loads splines.
            File.WriteAllText(Dir + "/Applications/RwaOnce.xml", "<App><MenueEntry Name=\"Once\"><Function Name=\"rwafun\" "
                + "ExecuteCommandOnce=\"rwa_once &lt;- if (exists(&quot;rwa_once&quot;)) rwa_once + 1 else 1\"><ExecuteCommandOnce Command=\"library(splines)\"/></Function></MenueEntry></App>");
            AddManual();
            Run(null, form =>
            {
                ToolStripMenuItem once = Find(form.rWizardApplicationsV2ToolStripMenuItem, "RwaOnce");
                while (once.DropDownItems[0].Tag == null) once = (ToolStripMenuItem)once.DropDownItems[0];
                once.DropDownItems[0].PerformClick();
                // The second click must not run the command again, so rwa_once stays at 1.
                once.DropDownItems[0].PerformClick();
                // "TRUE" shows that the nested ExecuteCommandOnce element ran as well as the
                // attribute.
                Assert.Equal(new[] { "1", "TRUE" }, form.RWizard.EvaluateIntern("c(as.character(rwa_once), \"splines\" %in% .packages())"));
            });
        }

        [Fact]
        public void RwaInstallsAndUninstallsAndAFailedInstallLeavesTheWindowEnabled()
        {
            // The version file RwaInst_v1.0.txt expected under VCheck carries this archive's base
            // name.
            string archive = Path.GetTempPath() + "/RwaInst_v1.0.rwa";
            // ZipArchiveMode.Create cannot open an existing file, so a leftover archive from an
            // earlier run is removed first.
            File.Delete(archive);
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
            {
                foreach (string file in new[] { "Applications/RwaInst.xml", "Graph/rwainst.png", "PDF/rwainst.pdf" })
                {
                    // All three entries get the same small application XML; only their folder
                    // paths decide where they are installed.
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(file).Open())) writer.Write("<RWApp><PDF Name=\"rwainst.pdf\"/></RWApp>");
                }
                // Other/RwaInst.txt lists R packages one per line; usdm is the package the install
                // must bring in.
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("Other/RwaInst.txt").Open())) writer.Write("usdm\n");
            }
            // The archive's Applications folder maps to ApplicationsV2 and Graph maps to Graphs. A
            // version file is added under ApplicationsV2/VCheck.
            string[] installed = { "/ApplicationsV2/RwaInst.xml", "/ApplicationsV2/VCheck/RwaInst_v1.0.txt", "/Graphs/rwainst.png", "/PDF/rwainst.pdf" };

            F.Remove("usdm");
            Run(null, form =>
            {
                // Only the repository chosen in Preferences has usdm, not R's own.
                ProgramProperties.AutoRepository = false;
                ProgramProperties.Repository = F.Url;
                // R's own CRAN option points nowhere, so usdm can only come from the repository
                // set in ProgramProperties.
                form.RWizard.EvaluateIntern("options(repos = c(CRAN = \"file:///nonexistent\"))");
                form.InstallApplication(archive);
            });
            Assert.All(installed, file => Assert.True(File.Exists(Dir + file)));
            Assert.Contains("usdm", F.Engine.EvaluateIntern(".packages(all = TRUE)"));
            // The timer hands the uninstall dialog to this handler, which removes RwaInst.xml
            // before the dialog is closed.
            Run(modal => ((UninstallApp)modal).Uninstall("RwaInst.xml"), form =>
            {
                ToolStripMenuItem menu = form.rWizardApplicationsV2ToolStripMenuItem;
                Assert.NotNull(Find(menu, "RwaInst"));
                Find(Find(menu, "Install/Uninstall application"), "Uninstall application").PerformClick();
                // Find returns null once no direct child carries the text, so this checks that the
                // menu entry was removed.
                Assert.Null(Find(menu, "RwaInst"));
            });
            // Only the application XML and its version file are checked for removal.
            Assert.Equal(new[] { false, false }, installed.Take(2).Select(file => File.Exists(Dir + file)));

            // A file with a .rwa name that is not a zip archive.
            File.WriteAllText(Path.GetTempPath() + "/Broken_v1.0.rwa", "not a zip");
            // An application whose package zip holds no package folder fails to install it.
            string noPackage = Path.GetTempPath() + "/broken_1.0.zip", badPackage = Path.GetTempPath() + "/RwaBad_v1.0.rwa";
            File.Delete(noPackage);
            File.Delete(badPackage);
            // The inner zip holds only readme.txt, so it contains no package folder.
            using (ZipArchive zip = ZipFile.Open(noPackage, ZipArchiveMode.Create)) zip.CreateEntry("readme.txt");
            // The broken package zip sits under Other/ inside the application archive, where
            // packages are read from.
            using (ZipArchive zip = ZipFile.Open(badPackage, ZipArchiveMode.Create)) zip.CreateEntryFromFile(noPackage, "Other/broken_1.0.zip");
            Run(null, form =>
            {
                form.InstallApplication(Path.GetTempPath() + "/Broken_v1.0.rwa");
                // After the failed install, the window's controls must be enabled again.
                Assert.True(form.splitContainer1.Enabled);
                form.InstallApplication(badPackage);
                Assert.True(form.Enabled);
            });
        }

        public void Dispose()
        {
            // Also removes _ToInstall under the extension packages folder, which installs can
            // leave behind.
            foreach (string folder in new[] { Dir + "/Applications", Dir + "/ApplicationsV2", Dir + "/Graphs", Dir + "/PDF", ProgramProperties.RExtensionPackagesFolder + "/_ToInstall" })
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Runs Test on a started main window; closes modal windows, giving all but message boxes to Modal.
        /// </summary>
        static void Run(Action<Form> Modal, Action<RWizardMainForm> Test)
        {
            // A Windows Forms timer ticks on the UI thread's message loop. It therefore keeps
            // firing while a modal dialog runs its own loop, checking every 200 ms.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The snapshot is taken with ToArray because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
                {
                    // Message boxes are closed without being passed to Modal; every other modal
                    // form goes to Modal first and is then closed.
                    if (Modal != null && !form.GetType().Name.Contains("MessageBox")) Modal(form);
                    form.Close();
                }
            };
            timer.Start();
            RWizardMainForm main = null;
            try
            {
                main = MainFormFixture.Start();
                Test(main);
            }
            finally
            {
                timer.Stop();
                if (main != null && !main.IsDisposed) MainFormFixture.Close(main);
            }
        }

        static void AddManual()
        {
            // Writes a minimal Rd file with the usage rwafun(x, na.rm = FALSE) into the stats core
            // manual folder. Deleting RManuals.sav keeps saved manuals from hiding the new file.
            string man = ProgramProperties.RCoreManFolder + "/stats/man";
            Directory.CreateDirectory(man);
            File.WriteAllText(man + "/rwafun.Rd", "\\name{rwafun}\n\\usage{rwafun(x, na.rm = FALSE)}\n");
            File.Delete(ProgramProperties.AppDataPath + "/RManuals.sav");
        }

        static ToolStripMenuItem Find(ToolStripMenuItem Menu, string Text)
        {
            // Searches direct children only and returns the first exact text match, or null when
            // there is none.
            return Menu.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(item => item.Text == Text);
        }

        /// <summary>
        /// The menu as text, skipping the levels of the conversion's same-named &lt;Menu&gt; wrappers.
        /// </summary>
        static string Dump(ToolStripItem Item)
        {
            var menu = Item as ToolStripMenuItem;
            // Items that are not menu items, such as separators, appear as "-".
            if (menu == null) return "-";
            // A menu whose single child has the same text is a wrapper, so the child is dumped in
            // its place.
            if (menu.DropDownItems.Count == 1 && menu.DropDownItems[0].Text == menu.Text) return Dump(menu.DropDownItems[0]);
            string text = menu.Text + Describe(menu.Tag);
            // Every child adds a parenthesised group, so the string mirrors the tree's nesting.
            foreach (ToolStripItem child in menu.DropDownItems) text += "(" + Dump(child) + ")";
            return text;
        }

        static string Describe(object Tag)
        {
            var table = Tag as GraphicsMenuTable;
            var data = Tag as GraphicsMenuTable.GraphMenuItemData;
            var fn = Tag as RWizardApplicationsFunction;
            // Tables show width, height and column count, such as " 120x90/2" for width 120,
            // height 90 and 2 columns.
            if (table != null) return " " + table.ItemWidth + "x" + table.ItemHeight + "/" + table.NumColumns;
            // Image entries show the image file name and tooltip, then describe their own Tag,
            // which is the function to run.
            if (data != null) return " " + Path.GetFileName(data.ImageFileName) + " " + data.ToolTip + Describe(data.Tag);
            // Any other tag, such as a PDF item's string, is shown as text.
            if (fn == null) return " " + Tag;
            // Lists are sorted so their order does not matter, arguments without a viewer are
            // skipped, and empty values are dropped before spaces are added. An unset Variant or
            // an empty pre-command list therefore adds nothing to the string.
            return string.Concat(new object[] { fn.Name, fn.HasData, fn.ExampleData, fn.PDF, string.Join(";", fn.PreCommands), fn.Variant }
                .Concat(fn.RequiredArguments.OrderBy(a => a)).Concat(fn.ReadOnlyArguments.OrderBy(a => a)).Concat(fn.ArgumentsToSet.Select(a => a.Key + "=" + a.Value).OrderBy(a => a))
                .Concat(fn.Arguments.Where(a => a.Viewer != "").Select(a => a.Name + a.Viewer + a.SecondValueField))
                .Concat(fn.FunctionArguments.Select(a => a.Name + "=" + Describe(a.Function))).Where(a => a + "" != "").Select(a => " " + a));
        }
    }
}
