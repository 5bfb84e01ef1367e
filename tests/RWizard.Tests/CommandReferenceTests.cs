/*
 * Tests the command reference: parsing Rd manual files, listing core and extension packages,
 * searching by name and content, manual extensions that add languages, value sets and included
 * arguments, and reloading manuals from the RManuals.sav file. The constructor points
 * ProgramProperties.ManualBasePath at a fresh temporary folder and deletes RManuals.sav, so each
 * test builds manuals from its own files. Dispose switches back to the default extension, restores
 * the old base path, deletes the saved file again and removes the temporary folder. WritePackage
 * creates a small package, and NewReference builds a reference window over the configured manual
 * folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Basics;
using Xunit;

namespace RWizard.Tests
{
    public class CommandReferenceTests : IDisposable
    {
        private string OldBase;
        /// <summary>
        /// A new GUID per test instance keeps parallel or repeated runs from sharing a folder.
        /// </summary>
        private string Temp = Path.Combine(Path.GetTempPath(), "rwcr" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This Rd text covers markup that must be handled: a % comment, \code, \emph and \link,
        /// \dots in the usage, a \method variant, and one \item that describes both type and y.
        /// </summary>
        private const string MyFun = "\\name{myfun}\n\\alias{myfun}\n\\title{My function}\n\\description{Computes \\code{myfun} of \\emph{x}. % comment\n}\n"
            + "\\usage{\nmyfun(x, type = \"a\", \\dots)\n\\method{myfun}{b}(x, y)\n}\n\\arguments{\n\\item{x}{the data}\n\\item{type, y}{the kind}\n}\n"
            + "\\seealso{\\code{\\link{otherfun}}}\n\\examples{\nmyfun(1)\n}\n";

        public CommandReferenceTests()
        {
            ProgramProperties.Load(false);
            OldBase = ProgramProperties.ManualBasePath;
            // The old value is kept in OldBase and put back in Dispose.
            ProgramProperties.ManualBasePath = Temp + "/Manuals";
            Directory.CreateDirectory(ProgramProperties.ManualExtensionsFolder);
            // Without deleting the saved manuals, LoadPackageManuals could return packages from an
            // earlier run instead of reading the test's files.
            File.Delete(ProgramProperties.AppDataPath + "/RManuals.sav");
        }

        public void Dispose()
        {
            // Resets the extension in case a test activated one, so later tests read plain
            // manuals.
            ProgramProperties.SetUsedManualExtension("_default", false);
            ProgramProperties.ManualBasePath = OldBase;
            File.Delete(ProgramProperties.AppDataPath + "/RManuals.sav");
            Directory.Delete(Temp, true);
        }

        /// <summary>
        /// Writes a package folder mypkg with myfun, otherfun and the data set mydata.
        /// </summary>
        private string WritePackage(string Folder)
        {
            Directory.CreateDirectory(Folder + "/mypkg/man");
            File.WriteAllText(Folder + "/mypkg/DESCRIPTION", "Package: mypkg\nTitle: My package\nVersion: 1.0\n");
            File.WriteAllText(Folder + "/mypkg/man/myfun.Rd", MyFun);
            File.WriteAllText(Folder + "/mypkg/man/otherfun.Rd", "\\name{otherfun}\n\\alias{otherfun}\n\\usage{otherfun(z = 1)}\n");
            File.WriteAllText(Folder + "/mypkg/man/mydata.Rd", "\\name{mydata}\n\\docType{data}\n\\usage{data(mydata)}\n");
            // Returns the man folder with a trailing slash, so callers can append a file name
            // directly.
            return Folder + "/mypkg/man/";
        }

        private RCommandReference NewReference()
        {
            RCommandReference Reference = new RCommandReference(null, null);
            Reference.RCorePackagesManualFolder = ProgramProperties.RCoreManFolder;
            // Both folders are set before loading, because the load methods read packages from
            // them.
            Reference.RExtensionPackagesManualFolder = ProgramProperties.RExtensionPackagesFolder;
            return Reference;
        }

        private static List<string> Results(RCommandReference Reference)
        {
            // Each result renders as "name (package)", as the assertions show.
            return Reference.listBoxResults.Items.Cast<object>().Select(r => r.ToString()).ToList();
        }

        [Fact]
        public void SmallRdFileGivesVariantsArgumentsAndLinks()
        {
            string Man = WritePackage(Temp);
            RFunctionMan Fn = new RFunctionMan(Man + "myfun.Rd", "mypkg");
            Assert.Equal("My function", Fn.Title);
            // The markup is removed and the % comment is dropped, leaving "Computes myfun of x.".
            Assert.Equal("Computes myfun of x.", Fn.Description);
            // \dots becomes ... and \method{myfun}{b}(x, y) becomes the plain call myfun(x, y).
            Assert.Equal(new[] { "myfun(x, type = \"a\", ...)", "myfun(x, y)" }, Fn.Variants.Select(v => v.Name));
            Assert.Equal("myfun", RFunctionMan.ExtractFuncionVariantName(Fn.Variants[1].Name));
            RFunctionArg Type = Fn.Variants[0].Arguments[1];
            // The second argument of the first variant is type, with its quoted default and the
            // description shared with y.
            Assert.Equal(new[] { "type", "\"a\"", "the kind" }, new[] { Type.Name, Type.DefaultValue, Type.Description });
            // y in the second variant gets the same shared description as type.
            Assert.Equal("the kind", Fn.Variants[1].Arguments[1].Description);
            Assert.Equal(new[] { "otherfun" }, Fn.SeeAlso);
            Assert.Equal("myfun(1)", Fn.Examples);
            RFunctionMan Data = new RFunctionMan(Man + "mydata.Rd", "mypkg");
            // \docType{data} marks a data set, and its only variant is named after data(mydata).
            Assert.True(Data.IsDataSet);
            Assert.Equal("mydata", Data.Variants.Single().Name);
        }

        [Fact]
        public void CoreManualsWrittenForStatsFindLmByNameAndContent()
        {
            ROutput Output = new ROutput();
            Output.CreateControl();
            RCommandReference Reference = NewReference();
            // An engine is needed only while the downloader writes manuals, and the finally block
            // closes it even if writing fails.
            Reference.RWizardEngine = new RWizardEngine(ProgramProperties.RPath, Output, Temp + "/none");
            try
            {
                // Only stats is written, so the core list must hold exactly that one package.
                new RCorePackagesDownloader(Reference, null).WriteManuals(new[] { "stats" });
            }
            finally
            {
                Reference.RWizardEngine.Close();
            }
            Reference.LoadPackageManuals();
            Assert.Equal("stats", Reference.listBoxRCorePackages.Items.Cast<RPackage>().Single().Name);
            Reference.SearchByName("lm");
            // Searching the name lm puts lm in stats first.
            Assert.Equal("lm (stats)", Results(Reference)[0]);
            // The search text differs in case from the manual text and still matches lm.
            Reference.SearchByContent("fitting LINEAR models");
            Assert.Contains("lm (stats)", Results(Reference));
        }

        [Fact]
        public void LocalTarGzManualShowsItsPackage()
        {
            WritePackage(Temp + "/src");
            Directory.CreateDirectory(ProgramProperties.RExtensionPackagesFolder);
            string TarGz = ProgramProperties.RExtensionPackagesFolder + "/mypkg_1.0.tar.gz";
            // Builds a real .tar.gz with the system tar tool, the form in which extension packages
            // are stored.
            Process.Start("tar", "czf " + TarGz + " -C " + Temp + "/src mypkg").WaitForExit();
            RCommandReference Reference = NewReference();
            RPackages.Decompress(new FileInfo(TarGz));
            // The .gz is unpacked to mypkg_1.0.tar first, then the tar is extracted into the
            // extension packages folder.
            Helper.ExtractTar(ProgramProperties.RExtensionPackagesFolder + "/mypkg_1.0.tar", ProgramProperties.RExtensionPackagesFolder);
            Reference.LoadExtensionPackages();
            RPackage Package = Reference.listBoxExtensionPackages.Items.Cast<RPackage>().Single();
            Assert.Equal(new[] { "mypkg", "My package", "1.0" }, new[] { Package.Name, Package.Title, Package.Version });
            // mydata, marked as data in its Rd file, is listed among the package's data sets.
            Assert.Equal("mydata", Package.DataSets.Single().NameSection);
            Reference.SearchByName("fun");
            // "fun" matches both function names, in that order, and not the data set.
            Assert.Equal(new[] { "myfun (mypkg)", "otherfun (mypkg)" }, Results(Reference));
            Reference.listBoxResults.SelectedIndex = 0;
            // Selecting a result fills the manual pane, which ends with the see-also section.
            Assert.EndsWith("See also:\notherfun  ", Reference.richTextBoxManual.Text);
            Reference.OpenTopic("otherfun");
            // OpenTopic selects the otherfun result, whose only variant is otherfun(z = 1).
            Assert.Equal("otherfun(z = 1)", ((RFnSearchResult)Reference.listBoxResults.SelectedItem).Variant.Name);
            string[] Created = null;
            Reference.CommandCreated += (sender, C) => Created = C;
            Reference.SearchByName("mydata");
            Reference.OpenResult((RFnSearchResult)Reference.listBoxResults.Items[0]);
            // Opening a data-set result raises CommandCreated with the data set and package names.
            Assert.Equal(new[] { "mydata", "mypkg" }, Created);
        }

        [Fact]
        public void ManualExtensionAddsLanguageValueSetAndIncludedArguments()
        {
            WritePackage(ProgramProperties.RExtensionPackagesFolder);
            Directory.CreateDirectory(Temp + "/ext/mypkg");
            // The notes give x a Spanish description, give type a fixed value set, and pull in the
            // arguments of otherfun.
            File.WriteAllText(Temp + "/ext/mypkg/myfun.Rd", "\\name{myfun}\n\\note{ArgumentDescription(Var=x, Language=es) los datos}\n"
                + "\\note{ValueSet(type) \"a\", \"b\"}\n\\note{IncludeArgumentsOf(otherfun)}\n");
            // The .manex archive holds one folder per package, each with Rd files named after
            // functions.
            ZipFile.CreateFromDirectory(Temp + "/ext", Temp + "/Spanish.manex");
            new ManualExtensions2().AddExtension(Temp + "/Spanish.manex");
            ProgramProperties.SetUsedManualExtension("Spanish", false);
            RCommandReference Reference = NewReference();
            Reference.LoadPackageManuals();
            ArrayList Variants = new ArrayList();
            RFunctionMan Fn = Reference.SearchCommand2("myfun", "", ref Variants);
            // The extension adds a Spanish description, and the English text from the package
            // manual stays as it was.
            Assert.Equal("los datos", Fn.Variants[0].Arguments[0].GetDescription("es"));
            Assert.Equal("the data", Fn.Variants[0].Arguments[0].Description);
            Assert.Equal(new[] { "\"a\"", "\"b\"" }, Fn.ValueSets["type"]);
            // otherfun's only argument z is added as an included argument.
            Assert.Equal("z", Fn.Variants[0].IncludedArgs.Single().Name);
            ProgramProperties.SetUsedManualExtension("_default", false);
            new ManualExtensions2().RemoveExtension("Spanish");
            Assert.False(ProgramProperties.ManualExtensions.ContainsKey("Spanish"));
            // Once the extension is removed, a fresh parse of the package file has no Spanish
            // description.
            Assert.Equal("", new RFunctionMan(ProgramProperties.RExtensionPackagesFolder + "/mypkg/man/myfun.Rd", "mypkg").Variants[0].Arguments[0].GetDescription("es"));
        }

        [Fact]
        public void ManualsComeBackFromRManualsSav()
        {
            WritePackage(ProgramProperties.RExtensionPackagesFolder);
            RCommandReference Reference = NewReference();
            Reference.LoadPackageManuals();
            List<RPackage> Core = Reference.listBoxRCorePackages.Items.Cast<RPackage>().ToList();
            List<RPackage> Extension = Reference.listBoxExtensionPackages.Items.Cast<RPackage>().ToList();
            // Saves both lists as one two-element object array, the layout LoadPackageManuals
            // reads back.
            Helper.SaveObjectToFile(ProgramProperties.AppDataPath + "/RManuals.sav", new object[] { Core, Extension });
            // With the package folder gone, only the saved file can still supply mypkg.
            Directory.Delete(ProgramProperties.RExtensionPackagesFolder + "/mypkg", true);
            Reference = NewReference();
            Reference.LoadPackageManuals();
            Reference.SearchByContent("Computes KIND");
            Assert.Equal(new[] { "myfun (mypkg)" }, Results(Reference));
            // Argument descriptions survive saving and loading.
            Assert.Equal("the kind", ((RFnSearchResult)Reference.listBoxResults.Items[0]).Variant.Arguments[1].Description);
        }

        [Fact]
        public void SearchCommand2ChoosesTheNamedVariant()
        {
            WritePackage(ProgramProperties.RExtensionPackagesFolder);
            RCommandReference Reference = NewReference();
            Reference.LoadPackageManuals();
            ArrayList Variants = new ArrayList();
            Assert.Equal("myfun", Reference.SearchCommand2("myfun", "", ref Variants).NameSection);
            // An empty variant name leaves both variants of myfun in the list.
            Assert.Equal(2, Variants.Count);
            Reference.SearchCommand2("myfun", "myfun(x, y)", ref Variants);
            // Naming a variant narrows the list to that variant alone.
            Assert.Equal("myfun(x, y)", ((RFunctionVariant)Variants.Cast<object>().Single()).Name);
            // An unknown command gives null rather than throwing.
            Assert.Null(Reference.SearchCommand2("nofun", "", ref Variants));
        }
    }
}
