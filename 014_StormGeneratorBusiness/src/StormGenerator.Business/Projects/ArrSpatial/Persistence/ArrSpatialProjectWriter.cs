/*
 * Saves a spatial project as a zip file holding a single entry: the project serialised to indented
 * JSON, under the name the reader looks up.
 */
using Newtonsoft.Json;
using ObdeTo.StormGenerator.Business.Infrastructure.Zip;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;

namespace ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Persistence
{
    public class ArrSpatialProjectWriter
    {
        public const string ProjectStateItemName = "StormGeneratorSpatial.json";

        private string _fileName;
        private ArrSpatialProject _project;

        public ArrSpatialProjectWriter(string fileName, ArrSpatialProject project)
        {
            _fileName = fileName;
            _project = project;
        }

        public void Write()
        {
            var zipWriter = new ZipWriter(_fileName);
            // Serialisation happens only when Write runs, so changes made to the project after
            // construction are saved.
            zipWriter.AddItem(new ZipItem(ProjectStateItemName, JsonConvert.SerializeObject(_project, Formatting.Indented)));
            zipWriter.Write();
        }
    }
}
