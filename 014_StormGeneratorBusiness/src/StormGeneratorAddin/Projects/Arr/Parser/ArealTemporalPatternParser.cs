/*
 * Reads a comma-separated areal temporal pattern file and keeps only the patterns whose area falls
 * in the same area range as the catchment given to the constructor. The first line is treated as a
 * header that can remap column positions. Every later non-blank line is split, parsed and
 * filtered, and a line that fails to parse is dropped without stopping the read. Accepted patterns
 * are grouped and numbered through the base class, keyed by region, duration, time step and area.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public class ArealTemporalPatternParser : TemporalPatternParserBase
    {
        /// <summary>
        /// The catchment's area range is computed once in the constructor and compared against each
        /// row's range in ParseLine.
        /// </summary>
        private double _totalCatchmentAreaInKm2;
        private ArealTemporalPatternRange _areaRange;
        /// <summary>
        /// Starts at the default positions 0 to 5. A header overrides only the columns it names,
        /// and the values stay on this instance across later Parse calls.
        /// </summary>
        private ColumnIndexes _indexes;

        public ArealTemporalPatternParser(double totalCatchmentAreaInKm2)
        {
            _totalCatchmentAreaInKm2 = totalCatchmentAreaInKm2;
            _areaRange = ArealTemporalPatternHelper.RangeFromArea(_totalCatchmentAreaInKm2);
            _indexes = new ColumnIndexes();
        }

        public List<ArealTemporalPattern> Parse(string temporalPatternsFileContents)
        {
            var patterns = new List<ArealTemporalPattern>();
            // A catchment too large for ARF yields an empty list without the contents being read
            // at all.
            if (_areaRange == ArealTemporalPatternRange.TooLargeForArf)
                return patterns;

            using (var stringReader = new StringReader(temporalPatternsFileContents))
            {
                // The first line is always consumed as the header, so a file without one loses its
                // first data row and the default indexes apply.
                string line = stringReader.ReadLine();
                ParseHeader(line);

                while ((line = stringReader.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(line))
                        continue;

                    var pattern = ParseLine(line);
                    if (pattern != null)
                        patterns.Add(pattern);
                }
            }

            return patterns;
        }

        private void ParseHeader(string header)
        {
            if (string.IsNullOrEmpty(header))
                return;

            var columns = header.Split(Separators.Comma);
            for (var i = 0; i < columns.Length; i++)
            {
                // Header names are matched case-insensitively, and cells with any other name are
                // ignored.
                switch (columns[i].ToLower())
                {
                    case "eventid":
                        _indexes.EventId = i;
                        break;
                    case "duration":
                        _indexes.Duration = i;
                        break;
                    case "timestep":
                        _indexes.TimeStep = i;
                        break;
                    case "region":
                        _indexes.Region = i;
                        break;
                    case "area":
                        _indexes.Area = i;
                        break;
                    case "increments":
                        _indexes.Increments = i;
                        break;
                }
            }
        }

        private ArealTemporalPattern ParseLine(string line)
        {
            try
            {
                var columnValues = line.Split(Separators.Comma);

                int duration = int.Parse(columnValues[_indexes.Duration]);
                int timeStep = int.Parse(columnValues[_indexes.TimeStep]);
                string region = columnValues[_indexes.Region];
                double area = double.Parse(columnValues[_indexes.Area]);

                // Rows in a different area range are skipped before a group number is allocated,
                // so numbering counts only the accepted rows.
                if (ArealTemporalPatternHelper.RangeFromArea(area) != _areaRange)
                    return null;

                var increments = ReadIncrements(columnValues, _indexes.Increments);
                string id = ArealTemporalPatternHelper.GetArealGroupId(region, duration, timeStep, area);
                int number = AllocateNumberInGroup(id);

                return new ArealTemporalPattern(duration, timeStep, region, area, number, increments);
            }
            catch (Exception)
            {
                // Any failure, such as a missing column or a non-numeric duration, time step or
                // area, drops just this row.
                return null;
            }
        }

        private class ColumnIndexes
        {
            public int EventId { get; set; } = 0;
            public int Duration { get; set; } = 1;
            public int TimeStep { get; set; } = 2;
            public int Region { get; set; } = 3;
            public int Area { get; set; } = 4;
            public int Increments { get; set; } = 5;
        }
    }
}
