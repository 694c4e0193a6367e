/*
 * Download settings: an optional location, whether very frequent and rare IFD tables are merged by
 * DataLoader, and two acceptance flags defaulting to true.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class DownloadConfig
    {
        public decimal? Longitude { get; set; }
        public decimal? Latitude { get; set; }
        public bool IncludeVeryFrequentAndRareIfds { get; set; }
        public bool AcceptedBomConditionsOfUse { get; set; } = true;
        public bool AcceptedBomCoordinatesCaveat { get; set; } = true;
    }
}
