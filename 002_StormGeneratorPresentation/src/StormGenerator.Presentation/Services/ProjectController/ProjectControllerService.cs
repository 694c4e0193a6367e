/*
 * Creates project view models and installs them as the host's current project, after putting the
 * underlying model in the shared data services. ARR projects go into Data.Project, spatial
 * projects into SpatialProjectData's Model and FileName; folder and empty projects only replace
 * the view model. A stack lets OpenArrProjectForLocation set the current project aside and
 * NavigateToCurrentArrSpatialProject restore it, so those calls come in pairs. Load failures are
 * caught and shown in a message box, and the host keeps its previous project because the
 * assignment comes last.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Persistence;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Persistence;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.ArrSpatial;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Default;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Folder;

namespace ObdeTo.StormGenerator.Presentation.Services.ProjectController
{
    /// <summary>
    /// Passed unchanged into each folder project view model; what the values do is decided there.
    /// </summary>
    public enum ActionMode
    {
        ImportCancel,
        SelectClose
    }

    public class ProjectControllerService : IProjectControllerService
    {
        private readonly IPresentationServices _services;
        private IProjectHostViewModel _projectHost;
        private ActionMode _actionMode;
        /// <summary>
        /// Projects set aside by OpenArrProjectForLocation, restored last-in-first-out by
        /// NavigateToCurrentArrSpatialProject.
        /// </summary>
        private Stack<IProjectViewModel> _projectStack;

        public ProjectControllerService(IPresentationServices services, IProjectHostViewModel projectHost, ActionMode actionMode)
        {
            _services = services;
            _projectHost = projectHost;
            _actionMode = actionMode;
            _projectStack = new Stack<IProjectViewModel>();
        }

        public IProjectViewModel CurrentProject => _projectHost.CurrentProject;

        public bool IsEmpty(IProjectViewModel project)
        {
            // Compares the exact runtime type, so a subclass of EmptyProjectViewModel does not
            // count as empty; a null project throws.
            bool empty = (project.GetType() == typeof(EmptyProjectViewModel));

            return empty;
        }

        public void NavigateToCurrentArrSpatialProject()
        {
            // Pop throws InvalidOperationException on an empty stack, so this needs an earlier
            // OpenArrProjectForLocation.
            _projectHost.CurrentProject = _projectStack.Pop();
        }

        private enum ProjectType
        {
            Default,
            Folder,
            Arr
        }
        public string CurrentFolder => _projectHost.CurrentFolder;

        public void CreateArrProject()
        {
            // New projects get a timestamped name in the current folder, or in My Documents when
            // that folder is unset or missing.
            string fileName = ProjectFileNameGenerator.GetNewArrProjectFileName(CurrentFolder);

            // Data is filled before the view model is created, since its constructor receives only
            // the services bundle.
            _services.Data.Project = new ArrProject(fileName);

            _projectHost.CurrentProject = new ArrProjectViewModel(_services);
        }

        public void OpenArrProject(string fileName)
        {
            try
            {
                var project = new ArrProjectReader(fileName).Read();
                // The loaded project gets a new timestamped file name in the current folder, so it
                // no longer carries the path it was read from.
                project.FileName = ProjectFileNameGenerator.GetNewArrProjectFileName(CurrentFolder);

                _services.Data.Project = project;
                _projectHost.CurrentProject = new ArrProjectViewModel(_services);
            }
            catch (System.Exception)
            {
                // Any exception from reading or building the view model lands here, before the
                // host's project is replaced.
                string message = "Error: Could not load \"" + fileName + "\". It doesn't appear to contain valid data.";
                _services.Dialog.ShowMessageBox(message);
            }
        }

        public void OpenArrProjectForLocation(string fileName, string location)
        {
            try
            {
                // Pushed first so NavigateToCurrentArrSpatialProject can bring this project back.
                _projectStack.Push(_projectHost.CurrentProject);

                // An existing file is read and keeps its own path; otherwise a new project is
                // created with the given name as its file name.
                if (!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
                {
                    var project = new ArrProjectReader(fileName).Read();
                    project.FileName = fileName;
                    _services.Data.Project = project;

                    _projectHost.CurrentProject = new ArrProjectViewModel(_services, location);
                }
                else
                {
                    _services.Data.Project = new ArrProject(fileName);

                    _projectHost.CurrentProject = new ArrProjectViewModel(_services, location);
                }
            }
            catch (System.Exception)
            {
                string message = "Error: Could not load \"" + fileName + "\". It doesn't appear to contain valid data.";
                _services.Dialog.ShowMessageBox(message);
            }
        }

        public void CreateArrSpatialProject()
        {
            // Spatial projects keep their file name in the data service, not on the model.
            string fileName = ProjectFileNameGenerator.GetNewArrSpatialProjectFileName(CurrentFolder);

            _services.SpatialProjectData.FileName = fileName;
            _services.SpatialProjectData.Model = new ArrSpatialProject();

            // Unlike the ARR view model, the spatial one also receives the host.
            _projectHost.CurrentProject = new ArrSpatialProjectViewModel(_services, _projectHost);
        }

        public void OpenArrSpatialProject(string fileName)
        {
            try
            {
                var project = new ArrSpatialProjectReader(fileName).Read();

                // Unlike OpenArrProject, the path read from is kept as the project's file name.
                _services.SpatialProjectData.FileName = fileName;
                _services.SpatialProjectData.Model = project;
                _projectHost.CurrentProject = new ArrSpatialProjectViewModel(_services, _projectHost);
               
            }
            catch (System.Exception)
            {
                string message = "Error: Could not load \"" + fileName + "\". It doesn't appear to contain valid data.";
                _services.Dialog.ShowMessageBox(message);
            }
        }

        /// <summary>
        /// The two folder views differ only in FolderViewMode; both pass the action mode and an
        /// optional file to preselect.
        /// </summary>
        public void CreateFolderProject(string folder, string selectedFileName = null) => _projectHost.CurrentProject = new FolderProjectViewModel(FolderViewMode.Normal, _services, _projectHost, _actionMode, folder, selectedFileName);
        public void CreateFolderProjectSpatial(string folder, string selectedFileName = null) => _projectHost.CurrentProject = new FolderProjectViewModel(FolderViewMode.SpatiallyVarying, _services, _projectHost, _actionMode, folder, selectedFileName);

        /// <summary>
        /// This placeholder type is exactly what IsEmpty recognizes.
        /// </summary>
        public void CreateEmptyProject() => _projectHost.CurrentProject = new EmptyProjectViewModel();
    }
}
