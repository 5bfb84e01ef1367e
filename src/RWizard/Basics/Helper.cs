/*
 * Static helpers with no shared state: text file reading and writing, binary object save and load,
 * open and save file dialogs, tar extraction, and parsing of the update XML into a tree of
 * UIProduct, UIVersion and UIUpdate objects. Every file method opens its own stream in a using
 * block, so the file is closed even when reading, writing or deserialising throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Tar;
using RWizard;

namespace Basics
{
    /// <summary>
    /// File, dialog, archive and serialisation helpers.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Returns the lines of a text file.
        /// </summary>
        public static List<string> ReadTextFile2(string FileName)
        {
            List<string> Lines = new List<string>();
            // The final true lets a byte order mark in the file override Encoding.Default; without
            // a BOM the system default encoding is used.
            using (StreamReader reader = new StreamReader(FileName, Encoding.Default, true))
            {
                while (!reader.EndOfStream) Lines.Add(reader.ReadLine());
            }
            // An empty file gives an empty list, and a last line with no trailing newline is still
            // added.
            return Lines;
        }

        public static void WriteToTextFile(string FileName, string Text)
        {
            // false overwrites any existing file rather than appending; the encoding matches the
            // fallback used by ReadTextFile2.
            using (StreamWriter writer = new StreamWriter(FileName, false, Encoding.Default))
            {
                writer.Write(Text);
            }
        }

        public static void WriteToTextFileUTF8(string FileName, string Text)
        {
            // UTF8Encoding(false) writes UTF-8 without a byte order mark.
            using (StreamWriter writer = new StreamWriter(FileName, false, new UTF8Encoding(false)))
            {
                writer.Write(Text);
            }
        }

        public static bool FileExists(string FileName)
        {
            return File.Exists(FileName);
        }

        /// <summary>
        /// Writes the object with binary serialisation.
        /// </summary>
        public static void SaveObjectToFile(string FileName, object Obj)
        {
            // FileMode.Create truncates an existing file, so a shorter object leaves no trailing
            // bytes from an older one.
            using (FileStream stream = new FileStream(FileName, FileMode.Create))
            {
                // BinaryFormatter throws SerializationException if any object in the graph is not
                // marked serializable.
                new BinaryFormatter().Serialize(stream, Obj);
            }
        }

        /// <summary>
        /// Shows an open file dialog; "" when it is cancelled.
        /// </summary>
        public static string DoOpenFileDialog(string InitialDirectory, string Filter, string FileName)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = InitialDirectory;
            dialog.Filter = Filter;
            dialog.FileName = FileName;
            // Any result other than OK, including closing the window, counts as cancelled.
            if (dialog.ShowDialog() != DialogResult.OK) return "";
            return dialog.FileName;
        }

        /// <summary>
        /// Shows a save file dialog; "" when it is cancelled.
        /// </summary>
        public static string DoSaveFileDialog(string InitialDirectory, string Filter, string FileName)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = InitialDirectory;
            dialog.Filter = Filter;
            dialog.FileName = FileName;
            if (dialog.ShowDialog() != DialogResult.OK) return "";
            return dialog.FileName;
        }

        /// <summary>
        /// Reads an object written by SaveObjectToFile.
        /// </summary>
        public static object LoadObjectFromFile(string FileName)
        {
            // FileMode.Open throws FileNotFoundException when the file does not exist.
            using (FileStream stream = new FileStream(FileName, FileMode.Open))
            {
                // Returning inside the using block still closes the stream before the caller gets
                // the object.
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// Unpacks a .tar file into the folder.
        /// </summary>
        public static void ExtractTar(string TarFile, string OutputFolder)
        {
            using (FileStream stream = File.OpenRead(TarFile))
            using (TarArchive archive = TarArchive.CreateInputTarArchive(stream, Encoding.UTF8))
            {
                // Entry paths are created relative to OutputFolder.
                archive.ExtractContents(OutputFolder);
            }
        }

        /// <summary>
        /// Reads the update file: &lt;Products&gt;&lt;Product Name Description&gt;&lt;Version Number Description&gt;
        /// &lt;Update Number Description/&gt;&lt;/Version&gt;&lt;/Product&gt;&lt;/Products&gt;.
        /// </summary>
        public static List<UIProduct> ParseUpdateXMLFile(string FileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(FileName);
            List<UIProduct> products = new List<UIProduct>();
            // SelectNodes("Product") matches only direct children of the root element; Product
            // elements nested deeper are ignored.
            foreach (XmlElement productNode in document.DocumentElement.SelectNodes("Product"))
            {
                UIProduct product = new UIProduct();
                // GetAttribute returns an empty string, not null, when the attribute is absent.
                product.Name = productNode.GetAttribute("Name");
                product.Description = productNode.GetAttribute("Description");
                foreach (XmlElement versionNode in productNode.SelectNodes("Version"))
                {
                    UIVersion version = new UIVersion();
                    version.Number = versionNode.GetAttribute("Number");
                    version.Description = versionNode.GetAttribute("Description");
                    foreach (XmlElement updateNode in versionNode.SelectNodes("Update"))
                    {
                        UIUpdate update = new UIUpdate();
                        update.Number = updateNode.GetAttribute("Number");
                        update.Description = updateNode.GetAttribute("Description");
                        // Updates, versions and products are kept in document order.
                        version.Updates.Add(update);
                    }
                    product.Versions.Add(version);
                }
                products.Add(product);
            }
            return products;
        }
    }
}
