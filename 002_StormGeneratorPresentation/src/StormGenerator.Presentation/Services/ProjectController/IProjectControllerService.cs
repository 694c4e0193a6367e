/*
 * Switches the project shown in the host: new or opened ARR and spatial projects, folder browsers
 * and an empty placeholder. OpenArrProjectForLocation and NavigateToCurrentArrSpatialProject form
 * a pair that opens an ARR project over the current one and later returns to it.
 */
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.Services.ProjectController
{
    public interface IProjectControllerService
    {
        string CurrentFolder { get; }
        IProjectViewModel CurrentProject { get; }

        void CreateArrProject();
        void OpenArrProject(string fileName);
        void OpenArrProjectForLocation(string fileName, string location);

        void NavigateToCurrentArrSpatialProject();

        void CreateArrSpatialProject();
        void OpenArrSpatialProject(string fileName);

        void CreateFolderProject(string folder, string selectedFileName = null);
        void CreateFolderProjectSpatial(string folder, string selectedFileName = null);

        void CreateEmptyProject();
        bool IsEmpty(IProjectViewModel project);
    }
}
