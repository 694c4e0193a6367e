/*
 * Holds the current spatial project model and the file name kept alongside it.
 */
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;

namespace ObdeTo.StormGenerator.Presentation.Services.SpatialProjectData
{
    public interface ISpatialProjectDataService
    {
        ArrSpatialProject Model { get; set; }
        string FileName { get; set; }
    }
}
