/*
 * Fetches only the generated XPX text from a saved project archive without loading the whole
 * project, and returns null when the project file does not exist.
 */
using System.IO;
using ObdeTo.StormGenerator.Business.Infrastructure.Zip;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Services.ProjectQuery
{
    public class ProjectQueryService
    {
        private string _projectFileName;

        public ProjectQueryService(string projectFileName)
        {
            _projectFileName = projectFileName;
        }

        public string GetXpxFileContents()
        {
            if (File.Exists(_projectFileName))
                return new ZipFileReader(_projectFileName).ReadItem("StormGenerator.xpx").Contents;

            return null;
        }
    }
}
