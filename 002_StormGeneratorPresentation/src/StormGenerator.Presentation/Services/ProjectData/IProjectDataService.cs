/*
 * Shared holder for the current ARR project model and its ArrData, set by the project controller
 * before it builds a view model.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Presentation.Services.ProjectData
{
    public interface IProjectDataService
    {
        ArrData ArrData { get; set; }
        ArrProject Project { get; set; }
    }
}
