/*
 * One global storm definition written as a single line by the exporter; the constructor sets
 * Multiplier to 1, so a storm keeps a multiplier of 1 unless a caller changes it.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models
{
    public class GlobalStorm
    {
        public bool IsEnabled { get; set; }
        public string Name { get; set; }
        public string GroupName { get; set; }
        public string ReturnPeriod { get; set; }
        public string RainfallGldb { get; set; }
        public bool ShowOverrideMultiplier { get; set; }
        public double Multiplier { get; set; }

        public GlobalStorm()
        {
            Multiplier = 1;
        }
    }
}
