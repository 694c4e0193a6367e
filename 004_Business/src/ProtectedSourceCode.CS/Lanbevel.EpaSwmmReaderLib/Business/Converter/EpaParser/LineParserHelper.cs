/*
 * Breaks an input line into whitespace-separated fields and reads typed values from them by
 * position. A field index past the end of the list, or a null list, returns the caller's default
 * instead of throwing. Numbers are read with the invariant culture, and unparsable numbers become
 * zero. Yes/no and on/off fields are passed to OptionsStringConverter, and quotes are removed with
 * StripQuotes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    public static class LineParserHelper
    {
        public static List<string> LineToFields(string line)
        {
            // Runs of spaces and tabs produce empty entries, which the loop drops: "  J1\t\t10 "
            // becomes ["J1", "10"]. A quoted name that contains spaces is split into several
            // fields.
            string[] fields = line.Split(new char[] { ' ', '\t' });
            List<string> list = new List<string>();
            foreach (string f in fields)
            {
                if (!string.IsNullOrEmpty(f))
                {
                    list.Add(f);
                }
            }
            return list;
        }

        public static double ToDouble(string field)
        {
            double value;
            if (Double.TryParse(field, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            // invalid, default to zero
            return 0.0;
        }

        /// <summary>
        /// The text is parsed as a double first, so "3.0" and "1e3" are accepted. Convert.ToInt32
        /// then rounds halves to even, so "2.5" gives 2 and "3.5" gives 4, and it throws
        /// OverflowException beyond the Int32 range.
        /// </summary>
        public static Int32 ToInt32(string field)
        {
            double value;
            if (Double.TryParse(field, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
            {
                return Convert.ToInt32(value);
            }

            // invalid, default to zero
            return 0;
        }

        /// <summary>
        /// The type of the default picks the overload: GetField(f, 2, 0) returns int, and
        /// GetField(f, 2) returns double. A field that is present but unparsable gives 0, not the
        /// default.
        /// </summary>
        public static int GetField(this List<string> fields, int index, int defaultValue)
        {
            if (fields != null && fields.Count > index)
            {
                return ToInt32(fields[index]);
            }

            return defaultValue;
        }

        public static double GetField(this List<string> fields, int index, double defaultValue = 0.0)
        {
            if (fields != null && fields.Count > index)
            {
                return ToDouble(fields[index]);
            }

            return defaultValue;
        }

        public static string GetField(this List<string> fields, int index, string defaultValue)
        {
            if (fields != null && fields.Count > index)
            {
                return fields[index];
            }

            return defaultValue;
        }

        public static string GetFieldNoQuotes(this List<string> fields, int index)
        {
            // A missing field gives "" rather than null, because StripQuotes returns empty input
            // unchanged.
            return StripQuotes(GetField(fields, index, ""));
        }

        public static bool GetFieldYesNo(this List<string> fields, int index, bool defaultValue)
        {
            if (fields != null && fields.Count > index)
            {
                // Fields from LineToFields are never empty, so this check only matters for lists
                // built some other way.
                if (string.IsNullOrEmpty(fields[index]))
                {
                    return defaultValue;
                }
                return OptionsStringConverter.IsYes(fields[index]);
            }

            return defaultValue;
        }

        public static bool GetFieldOnOff(List<string> fields, int index, bool defaultValue)
        {
            if (fields != null && fields.Count > index)
            {
                if (string.IsNullOrEmpty(fields[index]))
                {
                    return defaultValue;
                }
                return OptionsStringConverter.IsOn(fields[index]);
            }

            return defaultValue;
        }

        public static string StripQuotes(string field)
        {
            if (string.IsNullOrEmpty(field) == true)
            {
                return field;
            }

            // this isnt' the best conversion but will work for most input since we are removing extraneous quotes
            return field.Replace("\"", "");
        }
    }
}
