/*
 * Builds a group id by joining the region, duration and AEP group text directly, with no separator
 * between them.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Helpers
{
    public static class TemporalPatternHelper
    {
        public static string GetGroupId(string region, int duration, AepGroup aepGroup)
        {
            // E.g. "QLD" "180" "I2G" -> QLD180I2G
            return region + duration.ToString() + aepGroup.ToString();
        }
    }
}
