/*
 * Looks up rainfall region info by region name or by region code.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo
{
    public interface IRainfallRegionInfoService
    {
        RainfallRegionInfo Get(string name);
        RainfallRegionInfo GetByCode(string regionCode);
    }
}
