using System;

namespace RWizard

{
/// <summary>
/// Structure containing information about one R variant line filter
/// </summary>
public class FilterInfo
{
    public int Line;
    public string Text;

    /// <summary>
    /// One R variant line filter
    /// </summary>
    /// <param name="Line"></param>
    /// <param name="Text"></param>
    public FilterInfo(int Line, string Text)
    {
        this.Line = Line;
        this.Text = Text;
    }
    /// <summary>
    /// Extracts filter condition from the filter text
    /// </summary>
    public string FilterText
    {
        get
        {
            try
            {
                int subsetIndex = Text.IndexOf("subset(");
                if (subsetIndex == -1) throw new ArgumentException("No subset call: " + Text);
                // The offset 7 is the length of "subset(". The slice drops the last character, so
                // for "subset(d, x > 1)" the condition starts after the first comma and is " x >
                // 1" with the leading space.
                int argsStart = subsetIndex + 7;
                string condition = Text.Substring(argsStart, Text.Length - argsStart - 1);
                condition = condition.Substring(condition.IndexOf(',') + 1);
                return condition;
            }
            catch (Exception)
            {
                // A null Text or a missing "subset(" throws, and this marker is shown instead of a
                // condition.
                return "Error in filter.";
            }
        }
    }
}
}
