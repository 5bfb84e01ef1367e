namespace RDotNet
{
    // Filled by the R engine issue.
    public static class Placeholder
    {
    }
}
