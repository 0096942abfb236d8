using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess.Generic
{
    /// <summary>
    /// String helpers used by the factories.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Formats the string with the given arguments in the current culture.
        /// </summary>
        public static string FormattedWith(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }
    }
}
