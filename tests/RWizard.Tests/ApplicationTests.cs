using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GraphMenuUtils;
using RWABuilder.Core;
using RWABuilder.Core.MenuComponents;
using Xunit;

namespace RWizard.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void MenuDesignReadsTheXmlThatTheConversionWrites()
        {
            string file = Path.Combine(Path.GetTempPath(), "rwapkg.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<RWApp>\n<Menu Name=\"Stats\">\n"
                + "<Function Caption = \"Mean\" Name = \"mean\" HasData = \"True\" DataHeader = \"False\" RemoveQuotationMarks = \"False\" PreCommand = \"a = 1\nb = 2\" >\n"
                + "<ExampleData Name = \"iris\" StartColumn = \"1\" > \n</ExampleData>\n<PDF Name=\"help.pdf\" Page= \"3\"> \n</PDF>\n"
                + "<Argument Name = \"trim\" Required = \"True\" ReadOnly = \"False\" AllowMultiSelect = \"False\" Value = \"0.1\" DependsFrom = \"x\" >\n<Viewer Type = \"DataColumns\" />\n</Argument>\n"
                + "<FunctionArgument Name = \"f\" Function = \"g\" Variant = \"v\" >\n"
                + "<Argument Name = \"a\" Required = \"False\" ReadOnly = \"True\" AllowMultiSelect = \"False\" Value = \"2\" >\n<Viewer Type = \"None\" />\n</Argument>\n</FunctionArgument>\n</Function>\n"
                + "<Separator/>\n<PDF Name=\"guide.pdf\"/>\n"
                + "<Menu Name=\"Plots\">\n<GraphicMenu Name=\"Plots\" ImageWidth=\"120\" ImageHeight=\"90\" MinNumberColumns=\"2\">\n<GraphicEntry Image=\"a.png\" ImageTooltip=\"Scatter\">\n"
                + "<Function Caption = \"Scatter\" Name = \"plot\" HasData = \"False\" DataHeader = \"False\" RemoveQuotationMarks = \"False\" >\n</Function>\n</GraphicEntry>\n</GraphicMenu>\n</Menu>\n"
                + "</Menu>\n</RWApp>\n");
            MenuDesign design = MenuDesign.LoadFromFile(file);
            File.Delete(file);

            Assert.Equal("rwapkg", design.Name);
            RegularMenu stats = (RegularMenu)Assert.Single(((RWABuilder.Core.MenuComponents.Menu)design.Root).MenuComponents);
            Assert.Equal("Stats", stats.Name);
            Function mean = (Function)stats.MenuComponents[0];
            Assert.Equal(new object[] { "Mean", "mean", true, false, "a = 1\nb = 2", "iris", 1, -1, "help.pdf", 3 },
                new object[] { mean.Caption, mean.Name, mean.HasData, mean.DataHeader, mean.PreCommand, mean.ExampleData, mean.StartColumn, mean.EndColumn, mean.PDFName, mean.PDFPageNumber });
            Function.Argument trim = Assert.Single(mean.RegularArgumentList);
            Assert.Equal(new object[] { "trim", "0.1", true, false, "x", Function.Argument.ViewerType.DataColumns },
                new object[] { trim.Name, trim.Value, trim.IsRequired, trim.IsReadOnly, trim.DependsFrom, trim.Viewer });
            Function.CallArgument call = Assert.Single(mean.FunctionCallsArgumentList);
            Function.CallArgument.Arg arg = Assert.Single(call.ArgumentList);
            Assert.Equal(new object[] { "f", "g", "v", "a", "2", true }, new object[] { call.Name, call.FunctionName, call.Variant, arg.Name, arg.Value, arg.IsReadOnly });
            Assert.IsType<Separator>(stats.MenuComponents[1]);
            Assert.Equal("guide.pdf", ((PdfFile)stats.MenuComponents[2]).FileName);
            GraphicMenu plots = (GraphicMenu)Assert.Single(((RegularMenu)stats.MenuComponents[3]).MenuComponents);
            Assert.Equal(new object[] { "Plots", 120, 90, 2 }, new object[] { plots.Name, plots.ImageWidth, plots.ImageHeight, plots.MinimumNumberOfColumns });
            GraphicEntry scatter = (GraphicEntry)Assert.Single(plots.MenuComponents);
            Assert.Equal(new object[] { "a.png", "Scatter", "plot" }, new object[] { scatter.ImagePath, scatter.ImageToolTip, scatter.Function.Name });
        }

        [Fact]
        public void GraphicsMenuTableShowsImagesInColumnsAndSendsClicks()
        {
            string image = Path.Combine(Path.GetTempPath(), "rwa-graph.png");
            new Bitmap(10, 10).Save(image);
            Form form = new Form();
            MenuStrip strip = new MenuStrip();
            ToolStripMenuItem menu = new ToolStripMenuItem("Plots");
            strip.Items.Add(menu);
            form.Controls.Add(strip);
            form.Show();
            List<GraphicsMenuTable.GraphMenuItemData> entries = new List<GraphicsMenuTable.GraphMenuItemData>();
            for (int i = 0; i < 3; i++) entries.Add(new GraphicsMenuTable.GraphMenuItemData(image, "tip" + i, i));
            GraphicsMenuTable table = GraphicsMenuTable.AddGraphMenuTable(menu, entries);
            List<object> clicked = new List<object>();
            table.SetClickEvent((sender, e) => clicked.Add(((ToolStripItem)sender).Tag));
            table.ItemWidth = 120;
            table.ItemHeight = 90;
            table.NumColumns = 2;
            menu.ShowDropDown();
            Application.DoEvents();

            Assert.Same(table, menu.Tag);
            Assert.Same(table.graphmenu, menu.DropDown);
            ToolStripItem[] items = new ToolStripItem[3];
            menu.DropDownItems.CopyTo(items, 0);
            Assert.Equal(new[] { "tip0", "tip1", "tip2" }, new[] { items[0].ToolTipText, items[1].ToolTipText, items[2].ToolTipText });
            Assert.Equal(new Size(120, 90), table.graphmenu.ImageScalingSize);
            Assert.Equal(ToolStripItemImageScaling.SizeToFit, items[0].ImageScaling);
            Assert.True(items[1].Bounds.X > items[0].Bounds.X && items[1].Bounds.Y == items[0].Bounds.Y);
            Assert.True(items[2].Bounds.X == items[0].Bounds.X && items[2].Bounds.Y > items[0].Bounds.Y);
            items[1].PerformClick();
            Assert.Same(entries[1], Assert.Single(clicked));
            form.Close();
            File.Delete(image);
        }

        [Fact]
        public void UninstallRemovesTheApplicationItsVersionFileAndItsMenuEntry()
        {
            string folder = Application.StartupPath + "/ApplicationsV2";
            Directory.CreateDirectory(folder + "/VCheck");
            string[] files = { "/UnApp.xml", "/VCheck/UnApp_v1.0.txt", "/UnAppOther.xml", "/VCheck/UnAppOther_v2.0.txt" };
            foreach (string file in files) File.WriteAllText(folder + file, "");
            ToolStripMenuItem menu = new ToolStripMenuItem("RWizard Applications");
            menu.DropDownItems.Add("UnApp");
            menu.DropDownItems.Add("UnAppOther");
            UninstallApp dialog = new UninstallApp(new List<string> { "UnApp.xml", "UnAppOther.xml" }, menu);
            dialog.Uninstall("UnApp.xml");

            Assert.Equal(new[] { false, false, true, true }, System.Array.ConvertAll(files, file => File.Exists(folder + file)));
            Assert.Equal("UnAppOther", Assert.Single(menu.DropDownItems.Cast<ToolStripItem>()).Text);
            Assert.Equal(new object[] { "UnAppOther.xml" }, dialog.listBoxApplications.Items.Cast<object>());
            Directory.Delete(folder, true);
        }
    }
}
