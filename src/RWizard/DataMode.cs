namespace RWizard
{
    /// <summary>
    /// How an application function takes its data; the V1 XML attribute DataMode.
    /// </summary>
    public enum DataMode
    {
        None,
        ColumnSelection
    }
}
