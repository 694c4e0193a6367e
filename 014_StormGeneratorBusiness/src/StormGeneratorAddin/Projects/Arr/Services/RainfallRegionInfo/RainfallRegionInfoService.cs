/*
 * Looks up rainfall region records by name, alternative name or ARR code, and falls back to the
 * region named "Unknown" when no key matches. Names and alternative names share one dictionary,
 * and codes use a second one.
 */
using System.Collections.Generic;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo
{
    public class RainfallRegionInfoService : IRainfallRegionInfoService
    {
        private const string UnknownRegion = "Unknown";

        private readonly Dictionary<string, RainfallRegionInfo> _regionInfos;
        private readonly Dictionary<string, RainfallRegionInfo> _regionInfosByCode;

        public RainfallRegionInfoService()
        {
            _regionInfos = new Dictionary<string, RainfallRegionInfo>();
            _regionInfosByCode = new Dictionary<string, RainfallRegionInfo>();
        }

        public void Add(RainfallRegionInfo info)
        {
            // Dictionary.Add throws on a repeated key, so duplicate names, duplicate codes, or an
            // alternative name equal to another name stop loading.
            _regionInfos.Add(info.Name, info);
            _regionInfosByCode.Add(info.AbbrevArr, info);

            if (!string.IsNullOrEmpty(info.AlternativeName))
                _regionInfos.Add(info.AlternativeName, info);
        }

        public RainfallRegionInfo Get(string name)
        {
            if (_regionInfos.ContainsKey(name))
                return _regionInfos[name];

            // Requires a region named "Unknown" to have been added; otherwise this lookup throws.
            return _regionInfos[UnknownRegion];
        }

        public RainfallRegionInfo GetByCode(string regionCode)
        {
            if (_regionInfosByCode.ContainsKey(regionCode))
                return _regionInfosByCode[regionCode];

            return _regionInfos[UnknownRegion];
        }
    }
}
