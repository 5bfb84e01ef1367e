/*
 * Builds an in-memory menu tree from an application XML file. LoadFromFile names the design after
 * the file and parses the whole document. It then hands the root element to ReadMenu, which walks
 * child elements in document order and recurses for Menu and GraphicMenu, so nested menus mirror
 * the XML nesting. Function and GraphicEntry elements go through ReadFunction, which fills a
 * Function with its attributes, example data, PDF link, arguments and function-call arguments.
 * ReadBool and ReadInt turn attribute strings into values; a missing attribute falls back to false
 * or to a given default.
 */
using System;
using System.IO;
using System.Xml;
using RWABuilder.Core.MenuComponents;

namespace RWABuilder.Core
{
    /// <summary>
    /// An application menu design read from a V2 application XML file.
    /// </summary>
    public class MenuDesign
    {
        /// <summary>
        /// The &lt;RWApp&gt; element, a Menu.
        /// </summary>
        public MenuComponent Root = new Menu();
        /// <summary>
        /// The file name without ".xml": the application's R package.
        /// </summary>
        public string Name = "";

        /// <summary>
        /// Reads the XML that RWizardMainForm.ConvertXMLV1ToV2 writes. Attribute values are not
        /// normalised, so the "\n" between the PreCommand lines stays a line break.
        /// </summary>
        public static MenuDesign LoadFromFile(string FileName)
        {
            MenuDesign design = new MenuDesign();
            // Only the directory part and the extension are dropped, so "apps/Stats.xml" gives
            // "Stats".
            design.Name = Path.GetFileNameWithoutExtension(FileName);
            XmlDocument document = new XmlDocument();
            using (XmlTextReader reader = new XmlTextReader(FileName))
            {
                // This is set before Load so it applies to every attribute read, and the using
                // block closes the file once the tree is in memory.
                reader.Normalization = false;
                document.Load(reader);
            }
            // The cast holds because Root starts as a Menu and nothing on this fresh design
            // replaces it; the document element's children become the top-level items.
            ReadMenu(document.DocumentElement, (Menu)design.Root);
            return design;
        }

        private static void ReadMenu(XmlElement MenuElement, Menu Menu)
        {
            // Non-element nodes such as whitespace text and comments are skipped. Element names
            // not matched below are ignored without error, so unknown items simply drop out of the
            // menu.
            foreach (XmlNode node in MenuElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }
                switch (element.Name)
                {
                    case "Menu":
                        RegularMenu regularMenu = new RegularMenu();
                        regularMenu.Name = element.GetAttribute("Name");
                        // The submenu is filled before it is added to its parent, so its items
                        // keep document order.
                        ReadMenu(element, regularMenu);
                        Menu.Items.Add(regularMenu);
                        break;
                    case "Separator":
                        Menu.Items.Add(new Separator());
                        break;
                    case "PDF":
                        PdfFile pdfFile = new PdfFile();
                        pdfFile.Name = element.GetAttribute("Name");
                        // The PDF element's single Name attribute serves as both display name and
                        // file name.
                        pdfFile.FileName = pdfFile.Name;
                        Menu.Items.Add(pdfFile);
                        break;
                    case "Function":
                        Menu.Items.Add(ReadFunction(element));
                        break;
                    case "GraphicMenu":
                        GraphicMenu graphicMenu = new GraphicMenu();
                        graphicMenu.Name = element.GetAttribute("Name");
                        // Each size keeps the value GraphicMenu already holds when the attribute
                        // is absent, so only attributes that are present override it.
                        graphicMenu.ImageWidth = ReadInt(element, "ImageWidth", graphicMenu.ImageWidth);
                        graphicMenu.ImageHeight = ReadInt(element, "ImageHeight", graphicMenu.ImageHeight);
                        graphicMenu.MinimumNumberOfColumns = ReadInt(element, "MinNumberColumns", graphicMenu.MinimumNumberOfColumns);
                        ReadMenu(element, graphicMenu);
                        Menu.Items.Add(graphicMenu);
                        break;
                    case "GraphicEntry":
                        GraphicEntry graphicEntry = new GraphicEntry();
                        graphicEntry.ImagePath = element.GetAttribute("Image");
                        graphicEntry.ImageToolTip = element.GetAttribute("ImageTooltip");
                        // Only the first direct Function child is read; other children of
                        // GraphicEntry are not visited.
                        graphicEntry.Function = ReadFunction((XmlElement)element.SelectSingleNode("Function"));
                        Menu.Items.Add(graphicEntry);
                        break;
                }
            }
        }

        private static Function ReadFunction(XmlElement FunctionElement)
        {
            Function function = new Function();
            function.Caption = FunctionElement.GetAttribute("Caption");
            function.Name = FunctionElement.GetAttribute("Name");
            // This flag is read before the child loop because each Argument copies it.
            function.HasData = ReadBool(FunctionElement, "HasData");
            function.DataHeader = ReadBool(FunctionElement, "DataHeader");
            function.RemoveQuotationMarks = ReadBool(FunctionElement, "RemoveQuotationMarks");
            function.PreCommand = FunctionElement.GetAttribute("PreCommand");
            // Splits on line feeds, trims each piece and drops blank ones, so "a()\n  \n b() "
            // yields "a()" and "b()"; a missing attribute adds nothing.
            foreach (string command in FunctionElement.GetAttribute("PreProgramOnce").Split('\n'))
            {
                if (!string.IsNullOrWhiteSpace(command)) function.PreProgramOnce.Add(command.Trim());
            }
            // Only direct children are visited, so Argument elements nested inside a
            // FunctionArgument are not taken as regular arguments.
            foreach (XmlNode node in FunctionElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }
                switch (element.Name)
                {
                    case "ExampleData":
                        function.ExampleData = element.GetAttribute("Name");
                        // When an attribute is absent, the columns fall back to -1 and the page
                        // below falls back to 1.
                        function.StartColumn = ReadInt(element, "StartColumn", -1);
                        function.EndColumn = ReadInt(element, "EndColumn", -1);
                        break;
                    case "PDF":
                        function.PDFName = element.GetAttribute("Name");
                        function.PDFPageNumber = ReadInt(element, "Page", 1);
                        break;
                    case "Argument":
                        Function.Argument argument = new Function.Argument(element.GetAttribute("Name"), function);
                        argument.Value = element.GetAttribute("Value");
                        argument.IsRequired = ReadBool(element, "Required");
                        argument.IsReadOnly = ReadBool(element, "ReadOnly");
                        argument.AllowMultiselect = ReadBool(element, "AllowMultiSelect");
                        argument.RemoveQuotationMarks = function.RemoveQuotationMarks;
                        argument.DependsFrom = element.GetAttribute("DependsFrom");
                        XmlElement viewer = (XmlElement)element.SelectSingleNode("Viewer");
                        if (viewer != null)
                        {
                            // Enum.Parse is case-sensitive here and throws when Type is missing or
                            // names no ViewerType member.
                            argument.Viewer = (Function.Argument.ViewerType)Enum.Parse(typeof(Function.Argument.ViewerType), viewer.GetAttribute("Type"));
                            // A ValueSet viewer holds its values as <Value> elements.
                            foreach (XmlElement value in viewer.SelectNodes("Value")) argument.ValueSet.Add(value.InnerText);
                        }
                        function.RegularArgumentList.Add(argument);
                        break;
                    case "FunctionArgument":
                        Function.CallArgument callArgument = new Function.CallArgument();
                        callArgument.Name = element.GetAttribute("Name");
                        callArgument.FunctionName = element.GetAttribute("Function");
                        callArgument.Variant = element.GetAttribute("Variant");
                        // The relative path "Argument" matches only direct children, in document
                        // order.
                        foreach (XmlElement argElement in element.SelectNodes("Argument"))
                        {
                            Function.CallArgument.Arg arg = new Function.CallArgument.Arg();
                            arg.Name = argElement.GetAttribute("Name");
                            arg.Value = argElement.GetAttribute("Value");
                            arg.IsReadOnly = ReadBool(argElement, "ReadOnly");
                            callArgument.ArgumentList.Add(arg);
                        }
                        function.FunctionCallsArgumentList.Add(callArgument);
                        break;
                }
            }
            return function;
        }

        private static bool ReadBool(XmlElement Element, string Attribute)
        {
            // The comparison ignores case, so "True" counts; a missing attribute reads as an empty
            // string and gives false, as does other text such as "1".
            return Element.GetAttribute(Attribute).ToLowerInvariant() == "true";
        }

        private static int ReadInt(XmlElement Element, string Attribute, int Default)
        {
            // A missing attribute yields Default, but an empty or non-numeric value makes
            // int.Parse throw, and that exception leaves LoadFromFile.
            if (!Element.HasAttribute(Attribute)) return Default;
            return int.Parse(Element.GetAttribute(Attribute));
        }
    }
}
