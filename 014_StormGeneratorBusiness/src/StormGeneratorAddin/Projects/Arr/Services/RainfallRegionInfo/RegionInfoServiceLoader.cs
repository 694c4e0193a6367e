/*
 * Builds a populated region service from the embedded region CSV, a file path or raw text. All
 * three routes parse through RainfallRegionFileParser and add each record in file order, so parse
 * errors and duplicate keys surface from here.
 */
using System.IO;
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo
{
    public static class RegionInfoServiceLoader
    {
        public static IRainfallRegionInfoService LoadFromResource()
        {
            return LoadFromString(
                EmbeddedResourceHelper.LoadAsString(
                    "ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo.ARR_Rainfall_Regions.csv"));
        }

        public static IRainfallRegionInfoService Load(string regionInfoFile)
        {
            return LoadFromString(File.ReadAllText(regionInfoFile));
        }

        public static IRainfallRegionInfoService LoadFromString(string regionInfoFileContents)
        {
            var svc = new RainfallRegionInfoService();
            var parser = new RainfallRegionFileParser();

            parser
                .Parse(regionInfoFileContents)
                .ForEach((info) => svc.Add(info));

            return svc;
        }
    }
}
