namespace RWizard
{
    /// <summary>
    /// How the script editor runs a script; the order is the one of
    /// RScripts.toolStripComboBoxEvalMethod.
    /// </summary>
    public enum EvaluationMethod
    {
        Parse,
        Eager,
        RGui,
        ScriptMode
    }
}
