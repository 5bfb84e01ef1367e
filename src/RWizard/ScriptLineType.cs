namespace RWizard
{
    /// <summary>
    /// Kind of a notable script line of the function tree.
    /// </summary>
    public enum ScriptLineType
    {
        Unknown,
        Library,
        Function,
        Assignment,
        Loop,
        IfElse
    }
}
