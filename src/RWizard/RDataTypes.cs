namespace RWizard
{
    /// <summary>
    /// Kind of an R data object.
    /// </summary>
    public enum RDataTypes
    {
        Unknown,
        DataFrame,
        Matrix,
        Vector,
        List,
        Factor,
        Function
    }
}
