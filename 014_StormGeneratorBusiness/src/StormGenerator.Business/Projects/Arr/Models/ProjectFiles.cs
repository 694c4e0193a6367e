/*
 * Holds the project's nine DataFile slots for data hub text, pattern CSVs, the three IFD tables
 * and generator outputs.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class ProjectFiles
    {
        /// <summary>
        /// Every slot gets an empty DataFile so DataLoader can read Contents without null checks.
        /// </summary>
        public ProjectFiles()
        {
            ArrDataHubText = new DataFile();
            ArrTemporalPatternsIncrementsCsv = new DataFile();
            ArfTemporalPatternsCsv = new DataFile();
            BomIfds = new DataFile();
            BomIfdsVeryFrequent = new DataFile();
            BomIFdsRare = new DataFile();
            StormGeneratorState = new DataFile();
            StormGeneratorXpx = new DataFile();
            StormGeneratorReport = new DataFile();
        }

        public DataFile ArrDataHubText { get; set; }
        public DataFile ArrTemporalPatternsIncrementsCsv { get; set; }
        public DataFile ArfTemporalPatternsCsv { get; set; }
        public DataFile BomIfds { get; set; }
        public DataFile BomIfdsVeryFrequent { get; set; }
        public DataFile BomIFdsRare { get; set; }
        public DataFile StormGeneratorState { get; set; }
        public DataFile StormGeneratorXpx { get; set; }
        public DataFile StormGeneratorReport { get; set; }
    }
}
