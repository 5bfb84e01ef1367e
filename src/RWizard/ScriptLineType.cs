namespace RWizard
{
    /// <summary>
    /// Kind of a notable script line of the function tree.
    /// </summary>
    public enum ScriptLineType
    {
        Unknown
    }
}
