/*
 * Derives identifiers and catchment-area size bands for areal temporal patterns. RangeFromArea
 * places an area in one band by testing successive half-open intervals. GetArealGroupId builds the
 * key that ArealTemporalPattern uses to group its patterns.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Helpers
{
    public static class ArealTemporalPatternHelper
    {
        /// <summary>
        /// Concatenates the parts with no separator, so region "R", duration 60, time step 5 and
        /// area 100 give "R605100".
        /// </summary>
        public static string GetArealGroupId(string region, int duration, int timeStep, double area)
        {
            return region + duration + timeStep + area;
        }

        /// <summary>
        /// Each band includes its lower bound and excludes its upper one, so 140 falls in CA200,
        /// not CA100. Areas below 75, negative areas and NaN stay Invalid, and 28000 and above give
        /// CA40000.
        /// </summary>
        public static ArealTemporalPatternRange RangeFromArea(double area)
        {
            var range = ArealTemporalPatternRange.Invalid;

            if (InRange(area, 75, 140))
            {
                range = ArealTemporalPatternRange.CA100;
            }
            else if (InRange(area, 140, 300))
            {
                range = ArealTemporalPatternRange.CA200;
            }
            else if (InRange(area, 300, 700))
            {
                range = ArealTemporalPatternRange.CA500;
            }
            else if (InRange(area, 700, 1600))
            {
                range = ArealTemporalPatternRange.CA1000;
            }
            else if (InRange(area, 1600, 3500))
            {
                range = ArealTemporalPatternRange.CA2500;
            }
            else if (InRange(area, 3500, 7000))
            {
                range = ArealTemporalPatternRange.CA5000;
            }
            else if (InRange(area, 7000, 14000))
            {
                range = ArealTemporalPatternRange.CA10000;
            }
            else if (InRange(area, 14000, 28000))
            {
                range = ArealTemporalPatternRange.CA20000;
            }
            else if (area >= 28000)
            {
                range = ArealTemporalPatternRange.CA40000;
            }

            return range;
        }

        /// <summary>
        /// Half-open test: min is inside the range and max is not.
        /// </summary>
        private static bool InRange(double value, double min, double max)
        {
            return (value >= min && value < max);
        }
    }
}
