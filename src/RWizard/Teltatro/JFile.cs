using System.Collections.Generic;

namespace Teltatro
{
    /// <summary>
    /// Text file calls; they hand on to Basics.Helper.
    /// </summary>
    public static class JFile
    {
        public static List<string> ReadTextFile2(string FileName)
        {
            return Basics.Helper.ReadTextFile2(FileName);
        }

        public static void WriteToTextFile(string FileName, string Text)
        {
            Basics.Helper.WriteToTextFile(FileName, Text);
        }
    }
}
