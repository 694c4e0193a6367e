/*
 * Builds ensemble and item names by substituting tokens such as {region}, {aep} and {duration}
 * into format strings. The region token takes the AbbrevXp code from the region info service. The
 * location token takes the text given at construction. The pattern number token is filled only in
 * item names. All substitution is plain string replacement, so any other text in a format is kept
 * as it is.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter
{
    public class NameProvider
    {
        public const string DefaultItemNameFormat = Tokens.Region + "_" + Tokens.Aep + "_" + Tokens.Duration + "_" + Tokens.PatternNumber;
        public const string DefaultEnsembleNameFormat = Tokens.Region + "_" + Tokens.Aep + "_" + Tokens.Duration;

        public const string DefaultSpatialItemNameFormat = Tokens.Location + "_" + Tokens.Aep + "_" + Tokens.Duration + "_" + Tokens.PatternNumber;
        public const string DefaultSpatialEnsembleNameFormat = Tokens.Location + "_" + Tokens.Aep + "_" + Tokens.Duration;

        public static class Tokens
        {
            public const string Region = "{region}";
            public const string Aep = "{aep}";
            public const string Duration = "{duration}";
            public const string PatternNumber = "{pattern_number}";
            public const string Areal = "{areal}";
            public const string Location = "{location}";
        };

        /// <summary>
        /// This marker replaces {areal} only when showArf is true; otherwise the token text stays
        /// in the name.
        /// </summary>
        public const string ArealMarker = "Ar";

        private readonly HashSet<string> _issuedItemNames;
        private readonly HashSet<string> _issuedEnsembleNames;
        private readonly string _itemFormat;
        private readonly string _ensembleFormat;
        private readonly IRainfallRegionInfoService _regionInfoSvc;
        private string _location;


        public NameProvider(string itemFormat, string ensembleFormat, IRainfallRegionInfoService regionInfoSvc, string location)
        {
            _itemFormat = itemFormat;
            _ensembleFormat = ensembleFormat;
            _regionInfoSvc = regionInfoSvc;
            _issuedItemNames = new HashSet<string>();
            _issuedEnsembleNames = new HashSet<string>();
            _location = location;
        }

        public string CreateItemName(Aep aep, TemporalPattern tp, bool showArf)
        {
            // A null format falls back to the default. E.g. the default item format for a
            // 90-minute pattern numbered 3 ends in _1_5hr_3.
            var itemName = CreateBaseName(aep, tp, showArf, _itemFormat ?? DefaultItemNameFormat);
            itemName = itemName.Replace(Tokens.PatternNumber, tp.NumberInGroup.ToString());
            return itemName;
        }

        public string CreateEnsembleName(Aep aep, TemporalPattern tp, bool showArf)
        {
            return CreateBaseName(aep, tp, showArf, _ensembleFormat ?? DefaultEnsembleNameFormat);
        }

        /// <summary>
        /// Tokens are replaced one after another. A token absent from the format is simply skipped,
        /// and a token that appears several times has every occurrence replaced.
        /// </summary>
        private string CreateBaseName(Aep aep, TemporalPattern tp, bool showArf, string format)
        {
            var regionCode = _regionInfoSvc.Get(tp.Region).AbbrevXp;
            var aepCode = aep.SanitizedName;
            var durationCode = GetDurationString(tp.DurationInMins);

            var baseName = format.Replace(Tokens.Region, regionCode);
            baseName = baseName.Replace(Tokens.Location, _location);
            baseName = baseName.Replace(Tokens.Aep, aepCode);
            baseName = baseName.Replace(Tokens.Duration, durationCode);
                       
            if (showArf)
            {
                baseName = baseName.Replace(Tokens.Areal, ArealMarker);
            }

            return baseName;
        }

        /// <summary>
        /// Under 60 minutes the result is e.g. '30min'. Otherwise it is in hours with the decimal
        /// point changed to an underscore: 60 gives '1hr' and 90 gives '1_5hr'.
        /// </summary>
        public static string GetDurationString(int durationInMins)
        {
            if (durationInMins < 60)
            {
                return string.Format("{0}min", durationInMins);
            }
            double hours = (double)durationInMins / 60;
            return string.Format("{0}hr", hours).Replace('.', '_');
        }
    }

}
