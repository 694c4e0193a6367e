/*
 * Chooses which outputs are exported; the constructor turns on rainfall, infiltration and global
 * storms and leaves the legacy CSV form of global storms off.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class ExportOptions
    {
        public ExportOptions()
        {
            Rainfall = true;
            Infiltration = true;
            GlobalStorms = true;
            GlobalStormsToLegacyCsv = false;
        }

        public bool Rainfall { get; set; }
        public bool Infiltration { get; set; }
        public bool GlobalStorms { get; set; }
        public bool GlobalStormsToLegacyCsv { get; set; }
    }
}
