/*
 * One row of the global storms report table; every field is preformatted text, placed in a
 * fixed-width column by GlobalStormsSection in the order declared here.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models
{
    public class StormReportRow
    {
        public string StormName { get; set; }
        public string EnsembleName { get; set; }
        public string TemporalPatternRegion { get; set; }
        public string DesignRainfallClass { get; set; }
        public string AEP { get; set; }
        public string Duration { get; set; }
        public string PatternNumber { get; set; }
        public string Ifd { get; set; }
        public string Arf { get; set; }
        public string BaseMultiplier { get; set; }
        public string PreBurstRatio { get; set; }
        public string NoPreBurstTimesteps { get; set; }
    }
}
