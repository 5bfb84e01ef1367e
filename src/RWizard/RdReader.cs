using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace RWizard
{
/// <summary>
/// Class that contains methods that looks in Rd (R documentation) files
/// </summary>
public class RdReader
{
    #region Attributes

    public string Text;
    public string Path = "";
    private string[] NoteSections = new string[0];

    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new instance of RdReader
    /// </summary>
    /// <param name="Path">Path to the file</param>
    public RdReader(string Path)
    {
        this.Path = Path;

        StringBuilder builder = new StringBuilder(); 
        // The default code page is used unless a byte order mark overrides it. Save writes back
        // with the default code page.
        StreamReader reader = new StreamReader(Path, Encoding.Default, true);
        while (!reader.EndOfStream) 
        {
            // Every line ends with a newline plus a space. This keeps words apart once
            // ExtractSections replaces the newlines with spaces.
            builder.Append(reader.ReadLine() + Environment.NewLine + " ");
        }
        reader.Close();
        Text = builder.ToString();

        // The \note sections are parsed once here, so later edits to Text are not seen by the
        // Has... lookups.
        NoteSections = ExtractSections(Text, @"\note", true);
    }
    #endregion

    /// <summary>
    /// Returns true if the file has the specified descriptive text for the specified language
    /// </summary>
    /// <param name="Var">Variable name</param>
    /// <param name="Lang">Language</param>
    /// <param name="Section">Returned section with the text</param>
    /// <returns></returns>
    public bool HasArgumentDescription(string Var, string Lang, out string Section)
    {
        foreach (string note in NoteSections)
        {
            if (!note.StartsWith("ArgumentDescription")) continue;
            // The name is taken from after the first '=' following "Var" up to ',' or ')'. Spaces
            // are kept, so "Var = x" yields " x" and does not match "x".
            int varIndex = note.IndexOf("Var");
            if (varIndex == -1) continue;
            for (int i = varIndex + 3; i < note.Length; i++)
            {
                if (note[i] == '=')
                {
                    varIndex = i + 1;
                    break;
                }
            }
            string Variable = "";
            // If no '=' follows "Var", reading starts at the 'V' itself.
            for (int i = varIndex; i < note.Length; i++)
            {
                if (note[i] == ',' || note[i] == ')') break;
                Variable += note[i];
            }
            // The language is read the same way as the variable, from after "Language=" up to ','
            // or ')'.
            int langIndex = note.IndexOf("Language");
            if (langIndex == -1) continue;
            for (int i = langIndex + 8; i < note.Length; i++)
            {
                if (note[i] == '=')
                {
                    langIndex = i + 1;
                    break;
                }
            }
            string LangF = "";
            for (int i = langIndex; i < note.Length; i++)
            {
                if (note[i] == ',' || note[i] == ')') break;
                LangF += note[i];
            }
            if (Variable == Var && LangF == Lang)
            {
                Section = note;
                return true;
            }
        }
        Section = "";
        return false;
    }
    /// <summary>
    /// Returns true if the file has the specified value set constraint
    /// </summary>
    /// <param name="Var">Variable name</param>
    /// <param name="Section">Returned section with the constraint</param>
    /// <returns></returns>
    public bool HasArgumentValueSet(string Var, out string Section)
    {
        foreach (string note in NoteSections)
        {
            if (!note.StartsWith("ValueSet")) continue;
            int openIndex = note.IndexOf("(");
            int closeIndex = note.IndexOf(")");
            // Only the text between the first '(' and the first ')' is compared. "ValueSet(x)"
            // matches Var "x".
            string Argument = note.Substring(openIndex + 1, closeIndex - openIndex - 1);
            if (Argument == Var)
            {
                Section = note;
                return true;
            }
        }
        Section = "";
        return false;
    }
    /// <summary>
    /// Returns true if the file has the specified inclusion constraint
    /// </summary>
    /// <param name="Incl">Include type to look for, i.e. "R" or "Excel|xlsx".
    /// If two parts are specified, first one is used for selecting from the choices, and the second part
    /// is used for the selected function.
    /// </param>
    /// <param name="Section">Returned section with the constraint</param>
    /// <returns></returns>
    public bool HasIncludeArgumentsOf(string Incl, out string Section)
    {
        foreach (string note in NoteSections)
        {
            if (!note.StartsWith("IncludeArgumentsOf")) continue;
            int openIndex = note.IndexOf("(");
            int closeIndex = note.IndexOf(")");
            string Argument = note.Substring(openIndex + 1, closeIndex - openIndex - 1);
            // For "Excel|xlsx" only "Excel" is matched against Incl. The part after the bar is
            // left for the caller to read from the returned section.
            if (Argument.Contains('|')) //e.g. "IncludeArgumentsOf(Excel|xlsx)\n"
            {
                // Name of pulldown where one selects from several options
                int barIndex = Argument.IndexOf('|');
                string L = Argument.Substring(0, barIndex);
                if (L == Incl)
                {
                    Section = note;
                    return true;
                }
            }
            else
            {
                if (Argument == Incl)
                {
                    Section = note;
                    return true;
                }
            }
        }
        Section = "";
        return false;
    }

    /// <summary>
    /// Extracts the '{...}' substring which follows a section name to the next section name
    /// </summary>
    /// <param name="file"></param>
    /// <param name="sectionName"></param>
    /// <param name="deleteCRLF">If true, carriage return is substitute by a space</param>
    /// <returns></returns>
    public static string[] ExtractSections(string file, string sectionName, bool deleteCRLF)
    {
        List<string> sections = new List<string>();
        string _file = file;
        // The search ignores case, so "\Note" and "\NOTE" also count as sections.
        while (_file.IndexOf(sectionName, StringComparison.OrdinalIgnoreCase) != -1)
        {
            int Index = _file.IndexOf(sectionName, StringComparison.OrdinalIgnoreCase);
            // The + 1 skips one character after the name, normally the opening '{'.
            string s = _file.Substring(Index + sectionName.Length + 1, _file.Length - Index - sectionName.Length - 1);
            if (deleteCRLF) s = s.Replace(Environment.NewLine, " ");
            int i = 0;
            int brackets = 0;
            // Depth starts at 0 after that brace, so the first unmatched '}' drives it to -1 and
            // ends the scan.
            while (i < s.Length && brackets >= 0)
            {
                if (s[i] == '{') brackets++;
                if (s[i] == '}') brackets--;
                i++;
            }
            // i is stepped back to the closing brace. That brace is cut off only if the scan
            // actually stopped on it.
            i--;
            if (s[i] == '}') s = s.Remove(i);
            s = s.Trim();
            sections.Add(s);
            // The remaining text is advanced past this section before the next search. The + 2
            // covers the skipped character and the closing brace.
            _file = _file.Substring(Index + sectionName.Length + 2 + i, _file.Length - Index - i - sectionName.Length - 2);
        }
        return sections.ToArray();
    }
    /// <summary>
    /// Saves the Rd to the file
    /// </summary>
    public void Save()
    {
        StreamWriter writer = new StreamWriter(Path, false, Encoding.Default);
        writer.Write(Text);
        writer.Close();
    }
}
}
