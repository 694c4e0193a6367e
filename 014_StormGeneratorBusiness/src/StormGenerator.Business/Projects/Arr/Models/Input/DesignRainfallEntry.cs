/*
 * A flat record of one design rainfall depth for a duration and AEP percentage, as yielded by
 * DesignRainfallTable.GetAllEntries.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class DesignRainfallEntry
    {
        public Duration Duration { get; set; }
        public double AepPercentage { get; set; }
        public double Depth { get; set; }
    }
}
