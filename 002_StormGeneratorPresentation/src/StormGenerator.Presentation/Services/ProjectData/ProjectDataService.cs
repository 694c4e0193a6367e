/*
 * Plain in-memory store with no logic; every holder of the same instance sees each change.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Presentation.Services.ProjectData
{
    public class ProjectDataService : IProjectDataService
    {
        public ArrData ArrData { get; set; }
        public ArrProject Project { get; set; }
    }
}
