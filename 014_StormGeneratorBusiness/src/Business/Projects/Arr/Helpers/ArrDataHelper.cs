/*
 * Answers two questions about data hub text, parsing it in full with DataHubParser on each call.
 * Empty or null text gives false from both methods, and RequiresTemporalPatternsCsv then also
 * outputs an empty region code.
 */
using System;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Business.Projects.Arr.Parser;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Helpers
{
    public static class ArrDataHelper
    {
        public static bool RequiresTemporalPatternsCsv(string arrDataHubFileContents, out string temporalPatternsRegionCode)
        {
            if (string.IsNullOrEmpty(arrDataHubFileContents))
            { 
                temporalPatternsRegionCode = "";
                return false;
            }

            var dataHubParser = new DataHubParser();
            var arrData = dataHubParser.Parse(arrDataHubFileContents);

            temporalPatternsRegionCode = arrData.TemporalPatternsRegion.AbbrevArr;

            // Returns true when the parsed data has no temporal patterns; the region code is
            // output either way.
            return arrData.TemporalPatterns.Count <= 0;
        }

        public static bool IsValidLocation(string arrDataHubFileContents)
        {
            if (string.IsNullOrEmpty(arrDataHubFileContents))
            {
                return false;
            }
            var dataHubParser = new DataHubParser();
            var arrData = dataHubParser.Parse(arrDataHubFileContents);

            // A coordinate of exactly 0 counts as missing, so either one being 0 makes the
            // location invalid.
            if (arrData.Latitude == 0 || arrData.Longitude == 0) {
                return false;
            }

            return true;
        }
    }
}
