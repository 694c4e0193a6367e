/*
 * Saves a project as a zip at its FileName. The raw contents of each input data file and generated
 * output go into fixed-name entries, and the project object itself is stored as indented JSON in
 * StormGenerator.json. ArrProjectReader maps these same entry names back onto DataFiles, so any
 * rename must be made in both classes.
 */
using Newtonsoft.Json;
using ObdeTo.StormGenerator.Business.Infrastructure.Zip;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Persistence
{
    public class ArrProjectWriter
    {
        private ArrProject _project;

        public ArrProjectWriter(ArrProject project)
        {
            _project = project;
        }

        public void Write()
        {
            var zipWriter = new ZipWriter(_project.FileName);

            zipWriter.AddItem(new ZipItem("ArrDataHub.txt", _project.DataFiles.ArrDataHubText.Contents));
            zipWriter.AddItem(new ZipItem("ArrTemporalPatternsIncrements.csv", _project.DataFiles.ArrTemporalPatternsIncrementsCsv.Contents));
            zipWriter.AddItem(new ZipItem("BomIfds.csv", _project.DataFiles.BomIfds.Contents));
            zipWriter.AddItem(new ZipItem("BomIfdsVeryFrequent.csv", _project.DataFiles.BomIfdsVeryFrequent.Contents));
            zipWriter.AddItem(new ZipItem("BomIfsRare.csv", _project.DataFiles.BomIFdsRare.Contents));
            zipWriter.AddItem(new ZipItem("ArfTemporalPatterns.csv", _project.DataFiles.ArfTemporalPatternsCsv.Contents));

            string serializedProject = GetSerializedProject();
            zipWriter.AddItem(new ZipItem("StormGenerator.json", serializedProject));
            
            zipWriter.AddItem(new ZipItem("StormGeneratorReport.out", _project.DataFiles.StormGeneratorReport.Contents));
            zipWriter.AddItem(new ZipItem("StormGenerator.xpx", _project.DataFiles.StormGeneratorXpx.Contents));
            
            zipWriter.Write();
        }

        /// <summary>
        /// Serializes the whole project with Newtonsoft.Json; the reader rebuilds the project from
        /// this text before reattaching the file contents.
        /// </summary>
        private string GetSerializedProject()
        {
            return JsonConvert.SerializeObject(_project, Formatting.Indented);
        }
    }
}
