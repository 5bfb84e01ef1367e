using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RWizard
{
    /// <summary>
    /// The manual page (Rd file) of an R function or data set.
    /// </summary>
    [Serializable]
    public class RFunctionMan
    {
        /// <summary>
        /// The \name section.
        /// </summary>
        public string NameSection = "";
        public string Title = "";
        public string Description = "";
        public string Examples = "";
        /// <summary>
        /// The package the page belongs to.
        /// </summary>
        public string Package = "";
        /// <summary>
        /// The Rd text, for the content search and the page view.
        /// </summary>
        public string Text = "";
        /// <summary>
        /// True for a data set (\docType{data}).
        /// </summary>
        public bool IsDataSet = false;
        public List<string> Aliases = new List<string>();
        public List<string> SeeAlso = new List<string>();
        /// <summary>
        /// The \usage calls.
        /// </summary>
        public List<RFunctionVariant> Variants = new List<RFunctionVariant>();
        /// <summary>
        /// Argument name -> the values of its ValueSet in the current manual extension.
        /// </summary>
        public Dictionary<string, List<string>> ValueSets = new Dictionary<string, List<string>>();
        /// <summary>
        /// Functions whose arguments the manual extension includes (IncludeArgumentsOf); the command
        /// reference puts them into the variants' IncludedArgs.
        /// </summary>
        public List<string> IncludeArgumentsOf = new List<string>();

        public RFunctionMan()
        {
        }

        /// <summary>
        /// Parses one Rd file of the named package, and applies the current manual extension's
        /// Rd file of the same topic when there is one.
        /// </summary>
        public RFunctionMan(string RdFile, string Package)
        {
            this.Package = Package;
            Text = new RdReader(RdFile).Text;
            NameSection = Section(@"\name");
            Title = OneLine(Section(@"\title"));
            Description = OneLine(Section(@"\description"));
            Examples = Regex.Replace(Section(@"\examples"), @"\\(dontrun|donttest|dontshow|testonly)", "").Replace("\\%", "%").Replace("\n ", "\n").Trim();
            string Usage = Plain(Section(@"\usage"));
            // The core package datasets marks its data sets with the keyword only.
            IsDataSet = Section(@"\docType") == "data" || (RdReader.ExtractSections(Text, @"\keyword", true).Contains("datasets") && !Usage.Contains("("));
            foreach (string Alias in RdReader.ExtractSections(Text, @"\alias", true)) Aliases.Add(Alias);
            foreach (Match Link in Regex.Matches(Section(@"\seealso"), @"\\link(?:\[([^\]]*)\])?\{([^{}]*)\}"))
            {
                string Option = Link.Groups[1].Value;
                if (Option.StartsWith("=")) SeeAlso.Add(Option.Substring(1));
                else if (Option.Contains(":")) SeeAlso.Add(Option.Substring(Option.IndexOf(':') + 1));
                else SeeAlso.Add(Link.Groups[2].Value);
            }

            Dictionary<string, string> ArgDescriptions = new Dictionary<string, string>();
            string ArgSection = Section(@"\arguments");
            int i = 0;
            while ((i = ArgSection.IndexOf(@"\item{", i)) != -1)
            {
                i += 5;
                string Names = Group(ArgSection, ref i);
                while (i < ArgSection.Length && ArgSection[i] != '{') i++;
                if (i == ArgSection.Length) break;
                string Desc = OneLine(Group(ArgSection, ref i));
                foreach (string Name in Plain(Names).Split(',')) ArgDescriptions[Name.Trim()] = Desc;
            }

            RdReader Extension = null;
            string ExtensionFile = ProgramProperties.CurrentManualExtensionFolder + "/" + Package + "/" + NameSection + ".Rd";
            if (File.Exists(ExtensionFile)) Extension = new RdReader(ExtensionFile);
            foreach (string Statement in Split(Usage, '\n').Where(p => p != ""))
            {
                RFunctionVariant Variant = new RFunctionVariant();
                Variant.Name = Regex.Replace(Statement, @"\s+", " ");
                Variant.Arguments = new List<RFunctionArg>();
                if (IsDataSet)
                {
                    Variant.Name = Regex.Replace(Variant.Name, @"^data\((.*)\)$", "$1");
                    Variant.UseWithoutParentesis = true;
                }
                else if (Regex.IsMatch(Variant.Name, @"^([A-Za-z.][\w.]*|`[^`]+`) ?\("))
                {
                    string Inner = Split(Variant.Name.Substring(Variant.Name.IndexOf('(') + 1), ')')[0];
                    foreach (string ArgText in Split(Inner, ',').Where(p => p != ""))
                    {
                        RFunctionArg Arg = new RFunctionArg();
                        int Equal = ArgText.IndexOf('=');
                        Arg.Name = (Equal == -1 ? ArgText : ArgText.Substring(0, Equal)).Trim();
                        if (Equal != -1) Arg.DefaultValue = ArgText.Substring(Equal + 1).Trim();
                        if (ArgDescriptions.ContainsKey(Arg.Name)) Arg.Description = ArgDescriptions[Arg.Name];
                        if (Extension != null) ApplyExtension(Extension, Arg);
                        Variant.Arguments.Add(Arg);
                    }
                }
                else continue;
                Variants.Add(Variant);
            }
            if (Variants.Count == 0) Variants.Add(new RFunctionVariant() { Name = NameSection, Arguments = new List<RFunctionArg>(), UseWithoutParentesis = IsDataSet });
            if (Extension == null) return;
            foreach (Match Include in Regex.Matches(Extension.Text, @"IncludeArgumentsOf\(([^)|]*)"))
            {
                string Found;
                if (!Extension.HasIncludeArgumentsOf(Include.Groups[1].Value, out Found)) continue;
                string Argument = Found.Substring(Found.IndexOf('(') + 1, Found.IndexOf(')') - Found.IndexOf('(') - 1);
                IncludeArgumentsOf.Add(Argument.Substring(Argument.IndexOf('|') + 1).Trim());
            }
        }

        /// <summary>
        /// Sets the argument's descriptions in every language of the extension and its value set.
        /// </summary>
        private void ApplyExtension(RdReader Extension, RFunctionArg Arg)
        {
            string Found;
            foreach (Match Language in Regex.Matches(Extension.Text, @"Language[^=]*=([^,)]*)"))
            {
                if (Extension.HasArgumentDescription(Arg.Name, Language.Groups[1].Value, out Found))
                {
                    Arg.SetDescription(Language.Groups[1].Value, Found.Substring(Found.IndexOf(')') + 1).Trim());
                }
            }
            if (Extension.HasArgumentValueSet(Arg.Name, out Found))
            {
                ValueSets[Arg.Name] = Found.Substring(Found.IndexOf(')') + 1).Split(',').Select(v => v.Trim()).ToList();
            }
        }

        /// <summary>
        /// The first section of that name, "" when there is none.
        /// </summary>
        private string Section(string Name)
        {
            string[] Sections = RdReader.ExtractSections(Text, Name, false);
            return Sections.Length == 0 ? "" : Sections[0];
        }

        /// <summary>
        /// Returns the text inside the braces that open at Text[i] and moves i past them.
        /// </summary>
        private static string Group(string Text, ref int i)
        {
            int Start = i + 1;
            int Depth = 0;
            for (; i < Text.Length; i++)
            {
                if (Text[i] == '\\') i++;
                else if (Text[i] == '{') Depth++;
                else if (Text[i] == '}' && --Depth == 0) break;
            }
            i = Math.Min(i, Text.Length);
            string Result = Text.Substring(Start, Math.Max(0, i - Start));
            i++;
            return Result;
        }

        /// <summary>
        /// Splits R code at the separators outside brackets, quotes and # comments; the parts are
        /// trimmed, and empty ones kept.
        /// </summary>
        private static List<string> Split(string Code, char Separator)
        {
            List<string> Parts = new List<string>();
            StringBuilder Part = new StringBuilder();
            int Depth = 0;
            char Quote = '\0';
            bool Comment = false;
            foreach (char c in Code + Separator)
            {
                if (Comment && (Comment = c != '\n')) continue;
                if (Quote != '\0') { if (c == Quote) Quote = '\0'; }
                else if (c == '"' || c == '\'' || c == '`') Quote = c;
                else if (c == '#') { Comment = true; continue; }
                else if (c == Separator && Depth <= 0)
                {
                    Parts.Add(Part.ToString().Trim());
                    Part.Clear();
                    Depth = 0;
                    continue;
                }
                else if ("([{".IndexOf(c) != -1) Depth++;
                else if (")]}".IndexOf(c) != -1) Depth--;
                Part.Append(c);
            }
            return Parts;
        }

        /// <summary>
        /// Rd markup as plain text on one line.
        /// </summary>
        private static string OneLine(string Rd)
        {
            return Regex.Replace(Plain(Rd), @"\s+", " ");
        }

        /// <summary>
        /// Rd markup to plain text: comments, commands and braces removed, \dots and \R written out.
        /// </summary>
        public static string Plain(string Rd)
        {
            string s = Regex.Replace(Rd, @"(?<!\\)%.*", "");
            s = Regex.Replace(s, @"\\l?dots\b", "...");
            s = Regex.Replace(s, @"\\R\b", "R");
            s = Regex.Replace(s, @"\\(S3|S4)?method\{([^{}]*)\}\{[^{}]*\}", "$2");
            s = Regex.Replace(s, @"\\item\{([^{}]*)\}\{", "$1: {");
            s = Regex.Replace(s, @"\\[a-zA-Z]+(\[[^\]]*\])?", "");
            s = Regex.Replace(s, @"(?<!\\)[{}]", "");
            s = s.Replace("\\", "").Replace("\n ", "\n");
            return Regex.Replace(s, @"[ \t]+", " ").Trim();
        }

        /// <summary>
        /// The function name of a variant's call: "plot(x, y, ...)" gives "plot".
        /// </summary>
        public static string ExtractFuncionVariantName(string VariantName)
        {
            int Parenthesis = VariantName.IndexOf('(');
            return (Parenthesis == -1 ? VariantName : VariantName.Substring(0, Parenthesis)).Trim();
        }
    }
}
