using System;
using System.Globalization;

namespace ModestRLibrary
{
    /// <summary>
    /// Helpers of the dialog library.
    /// </summary>
    public static class Helper
    {
        public static string GetDecimalSeparator()
        {
            throw new NotImplementedException();
        }
    }
}
