/*
 * Loads a saved project archive. Each zip entry is stashed by its fixed name, then the
 * StormGenerator.json entry is deserialized and the raw text of each data and output file is put
 * back onto the matching DataFiles object. Entry names must match those ArrProjectWriter uses.
 * Unrecognised entries are ignored, and absent ones leave their Contents null.
 */
using Newtonsoft.Json;
using ObdeTo.StormGenerator.Business.Infrastructure.Zip;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Persistence
{
    public class ArrProjectReader
    {
        private string _fileName;

        /// <summary>
        /// There is one field per known archive entry. Each is set only by SetContent and read once
        /// all entries have been seen.
        /// </summary>
        private string _arrDataHub;
        private string _temporalPatternsIncrements;
        private string _bomIfds;
        private string _bomIfdsVeryFrequent;
        private string _bomIfdsRare;
        private string _arfTemporalPatterns;
        private string _projectState;
        private string _outputXpx;
        private string _outputReport;

        public ArrProjectReader(string fileName)
        {
            _fileName = fileName;
        }

        public ArrProject Read()
        {
            // Every entry is read before reconstitution, because the JSON entry can appear
            // anywhere in the archive.
            foreach (var item in new ZipFileReader(_fileName).ReadlAllItems())
                SetContent(item.Name, item.Contents);

            return ReconstituteProject();
        }
       
        private ArrProject ReconstituteProject()
        {
            // Assumes the deserialized project already has DataFiles with each file object
            // present, since each one is dereferenced here.
            ArrProject project = JsonConvert.DeserializeObject<ArrProject>(_projectState);
            project.DataFiles.ArrDataHubText.Contents = _arrDataHub;
            project.DataFiles.ArrTemporalPatternsIncrementsCsv.Contents = _temporalPatternsIncrements;
            project.DataFiles.BomIfds.Contents = _bomIfds;
            project.DataFiles.BomIfdsVeryFrequent.Contents = _bomIfdsVeryFrequent;
            project.DataFiles.BomIFdsRare.Contents = _bomIfdsRare;
            project.DataFiles.ArfTemporalPatternsCsv.Contents = _arfTemporalPatterns;
            project.DataFiles.StormGeneratorReport.Contents = _outputReport;
            project.DataFiles.StormGeneratorXpx.Contents = _outputXpx;

            return project;
        }

        private void SetContent(string name, string contents)
        {
            switch (name)
            {
                case "ArrDataHub.txt":
                    _arrDataHub = contents;
                    break;
                case "ArrTemporalPatternsIncrements.csv":
                    _temporalPatternsIncrements = contents;
                    break;
                case "BomIfds.csv":
                    _bomIfds = contents;
                    break;
                case "BomIfdsVeryFrequent.csv":
                    _bomIfdsVeryFrequent = contents;
                    break;
                // Spelled the same way as in ArrProjectWriter, so the saved rare IFD data is read
                // back.
                case "BomIfsRare.csv":
                    _bomIfdsRare = contents;
                    break;
                case "ArfTemporalPatterns.csv":
                    _arfTemporalPatterns = contents;
                    break;
                case "StormGenerator.json":
                    _projectState = contents;
                    break;
                case "StormGeneratorReport.out":
                    _outputReport = contents;
                    break;
                case "StormGenerator.xpx":
                    _outputXpx = contents;
                    break;
            }
        }
    }
}
