/*
 * Converts AEP title strings into numbers, AEP groups and Aep objects, and maps a group to a short
 * abbreviation. TitleToAep passes the title to AepStrToGroup, which falls back to AepStrToNumber
 * for percentage-style titles, and then hands the title to the Aep constructor, which parses it
 * again on its own.
 */
using System.Text.RegularExpressions;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Helpers
{
    public static class AepHelper
    {
        /// <summary>
        /// Returns an empty string for any group not listed, such as Invalid.
        /// </summary>
        public static string GetAbbrev(AepGroup aepGroup)
        {
            string abbrev = "";

            switch (aepGroup)
            {
                case AepGroup.Frequent:
                    abbrev = "Frq";
                    break;
                case AepGroup.Intermediate:
                    abbrev = "Int";
                    break;
                case AepGroup.Rare:
                    abbrev = "Rar";
                    break;
                case AepGroup.VeryRare:
                    abbrev = "Vrar";
                    break;
            }

            return abbrev;
        }

        /// <summary>
        /// Takes the first decimal number found anywhere in the text, so "0.5EY" gives 0.5 and "1
        /// in 100" gives 1. Throws if the text holds no digits.
        /// </summary>
        public static double AepStrToNumber(string aepStr)
        {
            var regex = new Regex(@"\d+(\.\d+)?");
            return double.Parse(regex.Match(aepStr).Value);
        }

        /// <summary>
        /// The order of the checks matters. A title containing "EY" is Frequent, and any title
        /// containing "in" is Rare, before the number is read. Any other title is treated as a
        /// percentage, so "1%" is Rare, "10%" is Intermediate and "20%" is Frequent.
        /// </summary>
        public static AepGroup AepStrToGroup(string aepStr)
        {
            if (aepStr.IndexOf("EY") >= 0)
                return AepGroup.Frequent;

            if (aepStr.IndexOf("in") >= 0)
                return AepGroup.Rare;

            var aepNum = AepStrToNumber(aepStr);
            if (aepNum < 3.2)
                return AepGroup.Rare;

            if (aepNum >= 3.2 && aepNum <= 14.4)
                return AepGroup.Intermediate;

            if (aepNum > 14.4)
                return AepGroup.Frequent;

            return AepGroup.Invalid;
        }

        public static Aep TitleToAep(string aepStr)
        {
            var aepGroup = AepStrToGroup(aepStr);
            return new Aep(aepStr, aepGroup);
        }
    }
}
