/*
 * Plain store for the current spatial project; the file name lives here rather than on the model,
 * and ProjectControllerService sets both together.
 */
using GalaSoft.MvvmLight.Ioc;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;

namespace ObdeTo.StormGenerator.Presentation.Services.SpatialProjectData
{
    public class SpatialProjectDataService : ISpatialProjectDataService
    {
        public ArrSpatialProject Model { get; set; }
        public string FileName { get; set; }
    }
}
