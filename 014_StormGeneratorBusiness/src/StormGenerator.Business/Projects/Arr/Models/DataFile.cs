/*
 * Describes one project file; Contents is excluded from JSON, so a project read back from JSON has
 * it null until it is filled again.
 */
using Newtonsoft.Json;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class DataFile
    {
        public DataFileSource SourceType { get; set; }

        public string Source { get; set; }

        [JsonIgnore]
        public string Contents { get; set; }

        public string FileName { get; set; }
    }
}
