/*
 * Parses temporal pattern CSV rows into TemporalPattern objects. Each row holds event id,
 * duration, time step, region and AEP group, then percentage increments; the base class turns
 * increments into fractions and numbers patterns within each region, duration and AEP group in the
 * order they are read. Parse reads a whole file after its header line, and ParseLine reads one row
 * and is also called by DataHubParser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public static class Separators
    {
        public static readonly char[] Comma = new char[] { ',' };
    }

    public class TemporalPatternParserBase
    {
        /// <summary>
        /// Counts per group id last as long as the parser, so numbering continues across Parse
        /// calls on one instance.
        /// </summary>
        protected Dictionary<string, int> CurrentNumberInGroups { get; } = new Dictionary<string, int>();

        /// <summary>
        /// Returns 1 for a new group, then 2, 3 and so on for each later pattern in that group.
        /// </summary>
        protected int AllocateNumberInGroup(string groupId)
        {
            int number = 1;
            if (CurrentNumberInGroups.ContainsKey(groupId))
            {
                number = CurrentNumberInGroups[groupId];
                number++;
            }
            CurrentNumberInGroups[groupId] = number;
            return number;
        }

        protected static List<double> ReadIncrements(string[] dataRow, int startingIndex)
        {
            List<double> increments = new List<double>();
            for (int i = startingIndex; i < dataRow.Length; i++)
            {
                // Empty or non-numeric cells are skipped, so the list can be shorter than the row;
                // values are percentages, so 25 becomes 0.25.
                if (!string.IsNullOrEmpty(dataRow[i]) && double.TryParse(dataRow[i], out double increment))
                {
                    if (increment != 0)
                    {
                        increment /= 100;
                    }
                    increments.Add(increment);
                }
            }
            return increments;
        }
    }

    public class TemporalPatternParser : TemporalPatternParserBase
    {
        public List<TemporalPattern> Parse(string temporalPatternsFileContents)
        {
            List<TemporalPattern> result = new List<TemporalPattern>();

            using (StringReader reader = new StringReader(temporalPatternsFileContents))
            {
                // Discards the header line.
                reader.ReadLine();

                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        TemporalPattern pattern = ParseLine(line);
                        if (pattern != null)
                        {
                            result.Add(pattern);
                        }
                    }
                }
            }
            return result;
        }

        public TemporalPattern ParseLine(string line)
        {
            try
            {
                string[] dataRow = line.Split(Separators.Comma);
                string eventNumber = dataRow[0];
                int duration = int.Parse(dataRow[1]);
                int timeStep = int.Parse(dataRow[2]);
                string rainfallRegion = dataRow[3];
                // Case-insensitive; an unrecognised group leaves aepGroup at the enum's default
                // value instead of failing the row.
                Enum.TryParse(dataRow[4], true, out AepGroup aepGroup);
                List<double> increments = ReadIncrements(dataRow, 5);

                string groupId = TemporalPatternHelper.GetGroupId(rainfallRegion, duration, aepGroup);
                int numberInGroup = AllocateNumberInGroup(groupId);

                return new TemporalPattern(eventNumber, duration, timeStep, rainfallRegion, aepGroup, numberInGroup, increments);
            }
            catch (Exception)
            {
                // Any failure, such as a non-numeric duration or a row too short, yields null,
                // which Parse drops.
                return null;
            }
        }
    }
}
