namespace Teltatro
{
    /// <summary>
    /// Flags of the program's log.
    /// </summary>
    public static class J
    {
        public static bool WriteToConsole = false;
        public static bool WriteToFile = false;
    }
}
