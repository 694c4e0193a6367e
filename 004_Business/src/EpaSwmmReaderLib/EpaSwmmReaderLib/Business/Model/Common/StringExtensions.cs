/*
 * String helpers for output formatting: wrapping a value in double quotes and cutting it to a
 * maximum length.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Common
{
    public static class StringExtensions
    {
        public static string AddQuotes(this string s)
        {
            return "\"" + s + "\"";
        }

        public static string Truncate(this string value, int maxLength)
        {
            // Null, empty or already short strings are returned unchanged.
            if (!string.IsNullOrEmpty(value) &&
                value.Length > maxLength)
            {
                return value.Substring(0, maxLength);
            }

            return value;
        }
    }
}
