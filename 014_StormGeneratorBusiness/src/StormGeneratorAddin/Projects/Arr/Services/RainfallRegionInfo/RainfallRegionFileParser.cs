/*
 * Parses the rainfall region CSV into RainfallRegionInfo objects. It skips the header line and
 * blank lines, and reads the first four cells of every other line as name, alternative name, ARR
 * abbreviation and XP abbreviation.
 */
using System.Collections.Generic;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Parser;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo
{
    public class RainfallRegionFileParser
    {
        private List<RainfallRegionInfo> _regionInfos;

        public List<RainfallRegionInfo> Parse(string regionInfoFileContents)
        {
            // A new list is created on each call.
            _regionInfos = new List<RainfallRegionInfo>();

            using (var stringReader = new StringReader(regionInfoFileContents))
                ParseAllLines(stringReader);

            return _regionInfos;
        }

        private void ParseAllLines(StringReader reader)
        {
            reader.ReadLine();  // skip column header

            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (string.IsNullOrEmpty(line))
                    continue;

                ParseLine(line);
            }
        }

        private void ParseLine(string line)
        {
            var columnValues = line.Split(Separators.Comma);
            // A line with fewer than four cells throws and ends the parse; cells past the fourth
            // are ignored.
            var regionInfo = new RainfallRegionInfo(
                columnValues[0], columnValues[1], columnValues[2], columnValues[3]);

            _regionInfos.Add(regionInfo);
        }
    }
}
