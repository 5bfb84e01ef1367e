/*
 * Loads R package manuals into two list boxes, core and extension, and searches them by function
 * name, by page text, by package or by a \seealso topic. Packages come from a saved RManuals.sav
 * when it exists, otherwise from every subfolder with a "man" folder. The list boxes are the only
 * store of packages: Find walks them, and every search hands its results to ShowResults. Selecting
 * a result shows its page with clickable \seealso links whose offsets are kept in Links.
 * Double-clicking opens the function editor or reports a data set, and the host hears of
 * everything through the events. LoadPackageManuals must run before any search finds anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Basics;

namespace RWizard
{
    /// <summary>
    /// The command reference pane built from R's package manuals: search by function name (tab 0),
    /// by the manuals' text (tab 1) and topics by package (tab 2).
    /// </summary>
    public partial class RCommandReference : UserControl
    {
        /// <summary>
        /// Payload is { this control, busy flag } with an optional third element holding the
        /// message text.
        /// </summary>
        public event EventHandler<object[]> WaitStatusChanged;
        /// <summary>
        /// Hides Control.HelpRequested; the payload is { package name, function name }.
        /// </summary>
        public new event EventHandler<string[]> HelpRequested;
        /// <summary>
        /// Carries the requested pane width in pixels: 600 when wide, 261 when narrow, the designed
        /// width.
        /// </summary>
        public event EventHandler<int> PanelWidthChange;
        /// <summary>
        /// Payload is { data set name, package name } for a data set; otherwise it is whatever the
        /// function editor raised.
        /// </summary>
        public event EventHandler<string[]> CommandCreated;
        /// <summary>
        /// A missing or empty folder yields no packages rather than an error.
        /// </summary>
        public string RCorePackagesManualFolder = "";
        public string RExtensionPackagesManualFolder = "";
        /// <summary>
        /// Handed to every editor that OpenResult opens.
        /// </summary>
        public RWizardEngine RWizardEngine = null;
        private RWizardMainForm MainForm;
        private RDataUserControl DataUC;
        /// <summary>
        /// Set before loading starts, so repeated calls do nothing; only ReloadPackageManuals
        /// resets it.
        /// </summary>
        private bool Loaded = false;
        private bool Wide = false;
        /// <summary>
        /// Start and topic of each \seealso link of the page shown.
        /// </summary>
        private List<KeyValuePair<int, string>> Links = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Parallel to comboBoxSearchSites.Items: URL i belongs to entry i, and {0} takes the
        /// escaped words.
        /// </summary>
        private List<string> SearchSiteURLs = new List<string>();

        /// <summary>
        /// MainForm owns the editor dialogs; DataUC is passed on to each editor.
        /// </summary>
        public RCommandReference(RWizardMainForm MainForm, RDataUserControl DataUC)
        {
            InitializeComponent();
            this.MainForm = MainForm;
            this.DataUC = DataUC;
        }

        public bool ShowTitleLabel
        {
            get { return labelTitle.Visible; }
            set { labelTitle.Visible = value; }
        }

        /// <summary>
        /// Read by LoadPackageManuals and deleted by ReloadPackageManuals.
        /// </summary>
        private static string SavFile
        {
            get { return ProgramProperties.AppDataPath + "/RManuals.sav"; }
        }

        /// <summary>
        /// Fills the choice of web sites on which the typed words are searched.
        /// </summary>
        public void SetSearchSites()
        {
            // Both lists are cleared together so a second call keeps them parallel and free of
            // duplicates.
            comboBoxSearchSites.Items.Clear();
            SearchSiteURLs.Clear();
            string[,] Sites = { { "R site search", "https://search.r-project.org/?P={0}" }, { "RDocumentation", "https://www.rdocumentation.org/search?q={0}" }, { "rdrr.io", "https://rdrr.io/search?q={0}" }, { "Stack Overflow", "https://stackoverflow.com/search?q=%5Br%5D+{0}" } };
            for (int i = 0; i < Sites.GetLength(0); i++)
            {
                comboBoxSearchSites.Items.Add(Sites[i, 0]);
                SearchSiteURLs.Add(Sites[i, 1]);
            }
            // After this runs SelectedIndex is never -1, which buttonWebSearch_Click relies on
            // when indexing SearchSiteURLs.
            comboBoxSearchSites.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the core and extension manuals once: from RManuals.sav when it is there, else from
        /// the Rd files of the manual folders.
        /// </summary>
        public void LoadPackageManuals()
        {
            if (Loaded) return;
            Loaded = true;
            WaitStatusChanged?.Invoke(this, new object[] { this, true, "Loading package manuals" });
            WaitStatusChanged?.Invoke(this, new object[] { this, true });
            if (Helper.FileExists(SavFile))
            {
                // The file must hold an object[] with the core list at index 0 and the extension
                // list at index 1; anything else fails in the casts.
                object[] Saved = (object[])Helper.LoadObjectFromFile(SavFile);
                Fill(listBoxRCorePackages, (List<RPackage>)Saved[0]);
                Fill(listBoxExtensionPackages, (List<RPackage>)Saved[1]);
            }
            else
            {
                Fill(listBoxRCorePackages, LoadPackages(RCorePackagesManualFolder));
                LoadExtensionPackages();
            }
            WaitStatusChanged?.Invoke(this, new object[] { this, false });
        }

        /// <summary>
        /// Parses the manuals again, without RManuals.sav.
        /// </summary>
        public void ReloadPackageManuals()
        {
            // Removing the saved file sends LoadPackageManuals down the parsing branch, and
            // clearing Loaded lets it run again.
            if (File.Exists(SavFile)) File.Delete(SavFile);
            Loaded = false;
            LoadPackageManuals();
        }

        /// <summary>
        /// Rescans only the extension folder and replaces that list; the core list is untouched.
        /// </summary>
        public void LoadExtensionPackages()
        {
            Fill(listBoxExtensionPackages, LoadPackages(RExtensionPackagesManualFolder));
        }

        private static List<RPackage> LoadPackages(string Folder)
        {
            List<RPackage> Packages = new List<RPackage>();
            if (!Directory.Exists(Folder)) return Packages;
            string[] Folders = Directory.GetDirectories(Folder);
            // Case-insensitive order, so "MASS" lists before "stats" even though uppercase sorts
            // first in ordinal order.
            Array.Sort(Folders, StringComparer.OrdinalIgnoreCase);
            foreach (string PackageFolder in Folders)
            {
                // Subfolders without a "man" folder are skipped.
                if (Directory.Exists(PackageFolder + "/man")) Packages.Add(new RPackage(PackageFolder));
            }
            return Packages;
        }

        private static void Fill(ListBox List, List<RPackage> Packages)
        {
            // Replaces the whole list, so whatever Find sees afterwards is exactly these packages.
            List.Items.Clear();
            List.Items.AddRange(Packages.ToArray());
        }

        public void SetFont(int Size)
        {
            // Keeps the font family and changes only the size; child controls that don't set their
            // own font follow it.
            Font = new Font(Font.FontFamily, Size);
        }

        /// <summary>
        /// The results for the pages that Match accepts: one per function name of a page with
        /// ByVariant, else one per page (with its first variant).
        /// </summary>
        private List<RFnSearchResult> Find(Func<RFunctionMan, RFunctionVariant, bool> Match, bool ByVariant)
        {
            List<RFnSearchResult> Results = new List<RFnSearchResult>();
            foreach (ListBox List in new ListBox[] { listBoxRCorePackages, listBoxExtensionPackages })
            {
                foreach (RPackage Package in List.Items)
                {
                    foreach (RFunctionMan Man in Package.Functions.Concat(Package.DataSets))
                    {
                        // With ByVariant, variants whose extracted names are equal collapse to the
                        // first one, giving one result per distinct name; otherwise Take(1) gives
                        // one result per page, or none for a page without variants.
                        IEnumerable<RFunctionVariant> Variants = ByVariant ? Man.Variants.GroupBy(v => RFunctionMan.ExtractFuncionVariantName(v.Name)).Select(g => g.First()) : Man.Variants.Take(1);
                        foreach (RFunctionVariant Variant in Variants.Where(v => Match(Man, v)))
                        {
                            // Core or extension is decided by which list box the package came
                            // from.
                            RFnSearchResult Result = new RFnSearchResult(List == listBoxRCorePackages, Package, Man, Variant);
                            // Marks results whose function name is a key of
                            // RWizardMainForm.AppFunctions.
                            Result.IsInApplication = RWizardMainForm.AppFunctions.ContainsKey(RFunctionMan.ExtractFuncionVariantName(Variant.Name));
                            Results.Add(Result);
                        }
                    }
                }
            }
            return Results;
        }

        private void ShowResults(IEnumerable<RFnSearchResult> Results)
        {
            // The shown page is cleared too, so an old page never sits beside a new result list.
            listBoxResults.Items.Clear();
            listBoxResults.Items.AddRange(Results.ToArray());
            richTextBoxManual.Clear();
        }

        /// <summary>
        /// Lists the functions and data sets whose name holds the text, exact and leading matches first.
        /// </summary>
        public void SearchByName(string Text)
        {
            // Ranks exact name 0, prefix 1, other substring 2, then alphabetically; for "mean",
            // "mean" comes first, then "mean.Date", then "weighted.mean". Blank or whitespace-only
            // text shows an empty list.
            Func<RFnSearchResult, string> Name = r => RFunctionMan.ExtractFuncionVariantName(r.Variant.Name);
            ShowResults(Text.Trim() == "" ? new List<RFnSearchResult>() : Find((m, v) => RFunctionMan.ExtractFuncionVariantName(v.Name).IndexOf(Text.Trim(), StringComparison.OrdinalIgnoreCase) != -1, true)
                .OrderBy(r => Name(r).Equals(Text.Trim(), StringComparison.OrdinalIgnoreCase) ? 0 : Name(r).StartsWith(Text.Trim(), StringComparison.OrdinalIgnoreCase) ? 1 : 2).ThenBy(Name));
        }

        /// <summary>
        /// Lists the pages whose text holds all the words.
        /// </summary>
        public void SearchByContent(string Words)
        {
            // Words split on spaces only; each must occur somewhere in the page text,
            // case-insensitively, not necessarily as a phrase, so "linear model" also matches
            // "model ... linear".
            string[] WordList = Words.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            ShowResults(WordList.Length == 0 ? new List<RFnSearchResult>() : Find((m, v) => WordList.All(w => m.Text.IndexOf(w, StringComparison.OrdinalIgnoreCase) != -1), false));
        }

        /// <summary>
        /// Shows the page of a \seealso topic.
        /// </summary>
        public void OpenTopic(string Topic)
        {
            // Only pages whose alias list contains the topic are found.
            ShowResults(Find((m, v) => m.Aliases.Contains(Topic), false));
            // Selecting the first result raises SelectedIndexChanged, which shows its page.
            if (listBoxResults.Items.Count > 0) listBoxResults.SelectedIndex = 0;
        }

        /// <summary>
        /// Finds the manual of the function (a page with the function as alias first) and fills
        /// Variants with its variants, only the one named Variant when that is given; null when the
        /// function is not found.
        /// </summary>
        public RFunctionMan SearchCommand2(string Name, string Variant, ref ArrayList Variants)
        {
            // Names compare exactly and case-sensitively; among matches, a page listing the name
            // as an alias wins, else the first found, core packages before extensions.
            RFnSearchResult Result = Find((m, v) => RFunctionMan.ExtractFuncionVariantName(v.Name) == Name, true).OrderBy(r => r.Man.Aliases.Contains(Name) ? 0 : 1).FirstOrDefault();
            if (Result == null) return null;
            // Done before copying the variants so they already carry the included arguments.
            IncludeArguments(Result.Man);
            // The caller's list is emptied even when Variant matches none, in which case the page
            // is still returned.
            Variants.Clear();
            foreach (RFunctionVariant FunctionVariant in Result.Man.Variants)
            {
                if (string.IsNullOrEmpty(Variant) || FunctionVariant.Name == Variant) Variants.Add(FunctionVariant);
            }
            return Result.Man;
        }

        /// <summary>
        /// Puts the arguments of the functions named by the manual extension's IncludeArgumentsOf
        /// into the variants' IncludedArgs.
        /// </summary>
        private void IncludeArguments(RFunctionMan Man)
        {
            // Names with no page are skipped; only the first matching variant's arguments are
            // taken.
            foreach (string Function in Man.IncludeArgumentsOf)
            {
                RFnSearchResult Included = Find((m, v) => RFunctionMan.ExtractFuncionVariantName(v.Name) == Function, true).FirstOrDefault();
                if (Included == null) continue;
                foreach (RFunctionVariant Variant in Man.Variants)
                {
                    foreach (RFunctionArg Arg in Included.Variant.Arguments)
                    {
                        // An argument already present by name, regular or included, is not added
                        // again, so repeated calls don't duplicate it.
                        if (!Variant.GetRegularAndIncludedArguments().Any(a => a.Name == Arg.Name)) Variant.IncludedArgs.Add(Arg);
                    }
                }
            }
        }

        /// <summary>
        /// A data set raises CommandCreated {data set, package}; a function opens the function
        /// editor, whose command is passed on.
        /// </summary>
        public void OpenResult(RFnSearchResult Result)
        {
            // Data sets open no editor.
            if (Result.Man.IsDataSet)
            {
                CommandCreated?.Invoke(this, new string[] { Result.Variant.Name, Result.Package.Name });
                return;
            }
            IncludeArguments(Result.Man);
            RWFunctionEditor Editor = new RWFunctionEditor(Result.Man, new List<string>(), new Hashtable(), Result.Variant.Name, this, new List<string>(), null, "", true, new List<string>(), new List<string>(), new List<string>(), DataUC, false);
            Editor.RWizard = RWizardEngine;
            // Editor events are re-raised with this control as sender.
            Editor.CommandCreated += (sender, C) => CommandCreated?.Invoke(this, C);
            Editor.HelpRequested += (sender, C) => HelpRequested?.Invoke(this, C);
            // Modal, owned by the main form; returns when the editor closes.
            Editor.ShowDialog(MainForm);
        }

        private void ShowManualPage(RFunctionMan Man)
        {
            // Arguments are merged over all variants, keeping the first description for each name.
            IEnumerable<RFunctionArg> Arguments = Man.Variants.SelectMany(v => v.Arguments).GroupBy(a => a.Name).Select(g => g.First());
            richTextBoxManual.Text = Man.Title + "\n\n" + Man.Description + "\n\nUsage:\n" + string.Join("\n", Man.Variants.Select(v => v.Name))
                + "\n\nArguments:\n" + string.Join("\n", Arguments.Select(a => a.Name + ": " + a.Description)) + "\n\nExamples:\n" + Man.Examples + "\n\nSee also:\n";
            Links.Clear();
            foreach (string Topic in Man.SeeAlso)
            {
                // The key is the text length before the topic is added, i.e. its start offset:
                // with 500 characters, "lm" covers 500 and 501, and after the two spaces the next
                // link starts at 504.
                Links.Add(new KeyValuePair<int, string>(richTextBoxManual.Text.Length, Topic));
                richTextBoxManual.AddLink(Topic, richTextBoxManual.Text.Length);
                richTextBoxManual.AppendText("  ");
            }
            // Puts the caret at the start of the page.
            richTextBoxManual.Select(0, 0);
        }

        private void richTextBoxManual_MouseClick(object sender, MouseEventArgs e)
        {
            // The half-open range [Key, Key + topic length) matches the click against each link's
            // text.
            int Index = richTextBoxManual.GetCharIndexFromPosition(e.Location);
            foreach (KeyValuePair<int, string> Link in Links)
            {
                if (Index >= Link.Key && Index < Link.Key + Link.Value.Length)
                {
                    OpenTopic(Link.Value);
                    return;
                }
            }
        }

        private void listBoxResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxResults.SelectedItem != null) ShowManualPage(((RFnSearchResult)listBoxResults.SelectedItem).Man);
        }

        private void listBoxResults_DoubleClick(object sender, EventArgs e)
        {
            // The Open button is wired to this handler too.
            if (listBoxResults.SelectedItem != null) OpenResult((RFnSearchResult)listBoxResults.SelectedItem);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RFnSearchResult Result = (RFnSearchResult)listBoxResults.SelectedItem;
            // The function name sent is the extracted name, not the full variant text.
            if (Result != null) HelpRequested?.Invoke(this, new string[] { Result.Package.Name, RFunctionMan.ExtractFuncionVariantName(Result.Variant.Name) });
        }

        private void buttonWidth_Click(object sender, EventArgs e)
        {
            Wide = !Wide;
            PanelWidthChange?.Invoke(this, Wide ? 600 : 261);
        }

        private void textBoxFunction_TextChanged(object sender, EventArgs e)
        {
            // Searches on every keystroke.
            SearchByName(textBoxFunction.Text);
        }

        private void buttonSearchContent_Click(object sender, EventArgs e)
        {
            SearchByContent(textBoxContent.Text);
        }

        private void listBoxPackages_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox List = (ListBox)sender;
            if (List.SelectedItem == null) return;
            (List == listBoxRCorePackages ? listBoxExtensionPackages : listBoxRCorePackages).ClearSelected();
            // Matches by package name over both lists, so a same-named package in the other list
            // is listed as well.
            ShowResults(Find((m, v) => m.Package == ((RPackage)List.SelectedItem).Name, false));
        }

        private void buttonWebSearch_Click(object sender, EventArgs e)
        {
            // The Contents tab (index 1) searches its own box; the Functions and Topics tabs use
            // the function box.
            string Words = tabControl1.SelectedIndex == 1 ? textBoxContent.Text : textBoxFunction.Text;
            // The words are percent-escaped before being put into the site's URL.
            Process.Start(string.Format(SearchSiteURLs[comboBoxSearchSites.SelectedIndex], Uri.EscapeDataString(Words)));
        }
    }
}
