/*
 * Numeric comparison helpers around the sentinels in Params, plus string splitters for parsing
 * text fields.
 */
using System.Collections.Generic;
using System.Linq;

namespace isis_to_xpx_lib.Utilities
{
    public static class Funcs
    {
        public static bool ApproxEqual(double a, double b)
        {
            // Equality is a strict absolute difference below Params.Tolerance, so values exactly
            // Tolerance apart count as unequal.
            return System.Math.Abs(a - b) < Params.Tolerance;
        }

        public static bool IsDummy(double val)
        {
            return ApproxEqual(Params.DummyValue, val);
        }

        public static bool IsReal(double val)
        {
            return !IsDummy(val);
        }

        public static bool IsInitialMinValue(double val)
        {
            return ApproxEqual(Params.InitialMinValue, val);
        }

        public static bool IsInitialMaxValue(double val)
        {
            return ApproxEqual(Params.InitialMaxValue, val);
        }

        public static List<string> SplitStringByCharacters(string s, char[] chars)
        {
            // Empty entries are dropped, so a run of separators counts as one break.
            var parts = s.Split(chars, System.StringSplitOptions.RemoveEmptyEntries);
            return parts.ToList();
        }

        /// <summary>
        /// Splits an incoming string at fixed points and returns each little part
        /// </summary>
        /// <param name="s"></param>
        /// <param name="width">Fixed width to slice the string</param>
        /// <returns></returns>
        public static List<string> SplitstringByWidth(string s, int width)
        {
            // Cuts the string into consecutive pieces of the given width and trims each; the last
            // piece may be shorter. Example: "ABCDEFGHIJKL" at width 5 gives "ABCDE", "FGHIJ" and
            // "KL", and an empty string gives an empty list.
            var result = new List<string>();
            for (var i = 0; i < s.Length; i += width)
                result.Add(s.Substring(i, System.Math.Min(width, s.Length - i)).Trim());
            return result;
        }
    }
}
