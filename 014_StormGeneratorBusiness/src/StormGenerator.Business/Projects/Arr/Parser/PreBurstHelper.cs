/*
 * Splits pre-burst table lines for DataHubParser: the header line yields AEP titles, and each data
 * line yields a duration plus one depth-and-ratio item per AEP column, from cells shaped like
 * 12.3(0.45).
 */
using System.Collections.Generic;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public static class PreBurstHelper
    {
        public static string[] ParseAepTitles(string line)
        {
            return GetRowItems(line).Skip(1).ToArray();
        }

        public static List<PreBurstItem> ParsePreBurstItems(string line, out int durationInMins)
        {
            string[] items = GetRowItems(line);
            durationInMins = GetPreBurstDuration(items[0]);

            List<PreBurstItem> result = new List<PreBurstItem>();
            for (int i = 1; i < items.Length; i++)
            {
                PreBurstItem item = GetPreBurstItem(items[i]);
                result.Add(item);
            }
            return result;
        }

        private static string[] GetRowItems(string preburstRow)
        {
            string[] items = preburstRow.Split(Separators.Comma);
            // A trailing comma leaves one empty last field, which is dropped so it does not become
            // an extra column.
            if (string.IsNullOrEmpty(items[items.Length - 1]))
            {
                items = items.Take(items.Length - 1).ToArray();
            }
            return items;
        }

        private static int GetPreBurstDuration(string item)
        {
            // The duration is the integer before the first bracket of the first cell, such as 60
            // from 60(...).
            return int.Parse(item.Split(OpeningBacket)[0]);
        }

        private static PreBurstItem GetPreBurstItem(string item)
        {
            var preburstItems = item.Split(OpeningBacket);
            var result = new PreBurstItem();

            // A nan cell becomes depth and ratio zero instead of failing to parse.
            if (preburstItems[0].Trim() != "nan")
            {
                result.Depth = double.Parse(preburstItems[0]);
                // Drops the closing bracket: 12.3(0.45) splits into 12.3 and 0.45), giving ratio
                // 0.45.
                string ratio = preburstItems[1].Substring(0, preburstItems[1].Length - 1);
                result.Ratio = double.Parse(ratio);
            }
            else
            {
                result.Depth = 0;
                result.Ratio = 0;
            }

            return result;
        }

        private static readonly char[] OpeningBacket = new char[] { '(' };
    }
}
