/*
 * Holds one rainfall region's names and abbreviations, and derives the download addresses for its
 * temporal and areal pattern archives.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Services.RainfallRegionInfo
{
    public class RainfallRegionInfo
    {
        public string Name { get; }
        public string AlternativeName { get; }
        public string AbbrevArr { get; }
        public string AbbrevXp { get; }

        /// <summary>
        /// Both addresses are built by inserting AbbrevArr into a fixed template, so they change
        /// only with that abbreviation.
        /// </summary>
        public string UrlTemporalPatterns => string.Format(
            "http://data.arr-software.org/temporal_patterns/tp/{0}.zip", AbbrevArr);

        public string UrlArealPatterns => string.Format(
            "http://data.arr-software.org/temporal_patterns/areal/Areal_{0}.zip", AbbrevArr);

        public RainfallRegionInfo(string name, string alternativeName, string abbrevArr, string abbrevXp)
        {
            Name = name;
            AlternativeName = alternativeName;
            AbbrevArr = abbrevArr;
            AbbrevXp = abbrevXp;
        }
    }
}
