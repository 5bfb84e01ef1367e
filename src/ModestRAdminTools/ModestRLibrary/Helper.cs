using System;
using System.Globalization;

namespace ModestRLibrary
{
    /// <summary>
    /// Helpers of the dialog library.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The decimal separator of the current culture.
        /// </summary>
        public static string GetDecimalSeparator()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }
    }
}
