namespace RWizard
{
    /// <summary>
    /// State of the R console output.
    /// </summary>
    public static class RConsole
    {
        /// <summary>
        /// While true, R's errors written to ErrorFile.txt are shown in the output pane.
        /// </summary>
        public static bool ConsoleOutputEnabled = true;
    }
}
