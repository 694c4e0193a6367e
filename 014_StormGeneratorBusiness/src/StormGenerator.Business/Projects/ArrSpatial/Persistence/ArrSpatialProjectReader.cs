/*
 * Opens a saved spatial project by reading the JSON state entry from the zip and deserialising it
 * with Json.NET.
 */
using Newtonsoft.Json;
using ObdeTo.StormGenerator.Business.Infrastructure.Zip;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;

namespace ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Persistence
{
    public class ArrSpatialProjectReader
    {
        private string _fileName;

        public ArrSpatialProjectReader(string fileName)
        {
            _fileName = fileName;
        }

        public ArrSpatialProject Read()
        {
            // The entry name comes from the writer's constant, so the reader and the writer always
            // agree on it.
            var projectState = new ZipFileReader(_fileName).ReadItem(ArrSpatialProjectWriter.ProjectStateItemName).Contents;
            return JsonConvert.DeserializeObject<ArrSpatialProject>(projectState);
        }
    }
}
