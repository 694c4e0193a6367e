/*
 * Reads the value of a Key,Value line: each helper splits on commas and uses the second field,
 * ignoring later ones. Doubles and dates are parsed with the current culture and a failure throws
 * ArgumentException naming the line; a line without a comma throws IndexOutOfRangeException.
 * LineToString returns the field untrimmed.
 */
using System;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public static class LineHelper
    {
        public static double LineToDouble(string line)
        {
            string[] items = line.Split(Separators.Comma);
            if (double.TryParse(items[1], out double result))
            {
                return result;
            }
            throw new ArgumentException("Failed to parse row:" + line);
        }

        public static string LineToString(string line)
        {
            string[] items = line.Split(Separators.Comma);
            return items[1];
        }

        public static DateTime LineToDateTime(string line)
        {
            string[] items = line.Split(Separators.Comma);
            if (DateTime.TryParse(items[1], out DateTime result))
            {
                return result;
            }
            throw new ArgumentException("Failed to parse DateTime in row:" + line);
        }
    }
}
