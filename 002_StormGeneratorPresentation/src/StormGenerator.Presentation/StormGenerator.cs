/*
 * Opens a modal storm generator window and hands its results back to the caller. The three public
 * Show methods differ only in the action mode and folder view mode they pass to
 * ShowArrStormGeneratorDialog. That method builds a fresh services container, window and view
 * model, wires the services, creates the initial project from the path, and blocks while the
 * window is shown. After the window closes it copies the XPX contents, current folder and project
 * file name into fields, so the read-only properties reflect only the most recent dialog.
 * GetSpatialLocationFileNames and GetXpxFileContents read project files without showing any UI.
 */
using System.IO;
using System.Net;
using ObdeTo.StormGenerator.Business.Projects.Arr.Services.ProjectQuery;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Persistence;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.Services.Application;
using ObdeTo.StormGenerator.Presentation.Services.Dialog;
using ObdeTo.StormGenerator.Presentation.Services.ProcessLauncher;
using ObdeTo.StormGenerator.Presentation.Services.Progress;
using ObdeTo.StormGenerator.Presentation.Services.ProjectController;
using ObdeTo.StormGenerator.Presentation.Services.ProjectData;
using ObdeTo.StormGenerator.Presentation.Services.SpatialProjectData;
using ObdeTo.StormGenerator.Presentation.ViewModels;
using ObdeTo.StormGenerator.Presentation.Views;
using ObdeTo.StormGenerator.Presentation.Views.Interfaces;

namespace ObdeTo.StormGenerator.Presentation
{
    public class StormGenerator
    {
        /// <summary>
        /// Static, so it is shared by every instance, and RegisterHelpUrl replaces it for all of
        /// them.
        /// </summary>
        private static string _helpUrl = "https://help.vendor.example/display/docs/ARR+Storm+Generator";

        /// <summary>
        /// These three fields stay null until a dialog has been shown and closed.
        /// </summary>
        private string _output;
        private string _selectedWorkingDirectory;
        private string _selectedFileName;

        public string Output
        {
            get { return _output; }
        }

        public string SelectedWorkingDirectory
        {
            get { return _selectedWorkingDirectory; }
        }

        public string SelectedFileName
        {
            get { return _selectedFileName; }
        }

        /// <summary>
        /// Takes effect only for dialogs opened afterwards, because the URL is read when
        /// InitServices creates the process launcher service.
        /// </summary>
        public void RegisterHelpUrl(string url)
        {
            _helpUrl = url;
        }

        public int ShowDialog(string path)
        {
            return ShowArrStormGeneratorDialog(path, ActionMode.ImportCancel, FolderViewMode.Normal);
        }

        public int ShowDialogSelectMode(string path)
        {
            return ShowArrStormGeneratorDialog(path, ActionMode.SelectClose, FolderViewMode.Normal);
        }

        public int ShowDialogSpatiallyVaryingImport(string path)
        {
            return ShowArrStormGeneratorDialog(path, ActionMode.ImportCancel, FolderViewMode.SpatiallyVarying);
        }

        /// <summary>
        /// Returns one two-element pair per location project, in the reader's order: index 0 is the
        /// location and index 1 is the ARR project file name. For example, a project with two
        /// locations gives a 2-by-2 jagged array.
        /// </summary>
        public string[][] GetSpatialLocationFileNames(string path)
        {
            ArrSpatialProject project = new ArrSpatialProjectReader(path).Read();
            int count = project.LocationProjects.Count;
            string[][] result = new string[count][];
            for (int i = 0; i < count; i++)
            {
                LocationProjectItem item = project.LocationProjects[i];
                result[i] = new string[] { item.Location, item.ArrProjectFileName };
            }
            return result;
        }

        public string GetXpxFileContents(string arrProjectFileName)
        {
            return new ProjectQueryService(arrProjectFileName).GetXpxFileContents();
        }

        /// <summary>
        /// ProjectControllerService receives the same container while it is still being filled;
        /// App, Data and SpatialProjectData are assigned only after it is constructed.
        /// </summary>
        private void InitServices(PresentationServices services, IDialogHostView dlgHost, MainViewModel mainViewModel, MainWindowView mainWindowView, ActionMode actionMode)
        {
            services.Dialog = new DialogService(dlgHost);
            services.ProcessLauncher = new ProcessLauncherService(_helpUrl);
            services.Progress = new ProgressService(mainViewModel);
            services.ProjectController = new ProjectControllerService(services, mainViewModel, actionMode);
            services.App = new ApplicationService(mainWindowView);
            services.Data = new ProjectDataService();
            services.SpatialProjectData = new SpatialProjectDataService();
        }

        /// <summary>
        /// A directory path yields that directory and a null file name. Any other path yields its
        /// parent directory and the full path as the file name, so "C:\data\run.xpx" gives
        /// "C:\data" and "C:\data\run.xpx". A null or empty path that is not a directory yields an
        /// empty directory.
        /// </summary>
        private void InitSelectedPaths(string path, out string selectedDirectory, out string selectedFileName)
        {
            if (DirectoryHelper.IsDirectory(path))
            {
                selectedDirectory = path;
                selectedFileName = null;
                return;
            }

            selectedDirectory = !string.IsNullOrEmpty(path) ? Path.GetDirectoryName(path) : "";
            selectedFileName = path;
        }

        private void CreateInitialProject(string path, FolderViewMode folderViewMode, PresentationServices services)
        {
            string selectedDirectory;
            string selectedFileName;
            InitSelectedPaths(path, out selectedDirectory, out selectedFileName);

            // Any mode other than Normal falls through to the spatial project.
            if (folderViewMode == FolderViewMode.Normal)
            {
                services.ProjectController.CreateFolderProject(selectedDirectory, selectedFileName);
                return;
            }

            services.ProjectController.CreateFolderProjectSpatial(selectedDirectory, selectedFileName);
        }

        private void ShowMainWindow(MainWindowView mainWindow, MainViewModel mainViewModel)
        {
            mainWindow.DataContext = mainViewModel;
            mainWindow.Height = mainViewModel.Height;
            mainWindow.Width = mainViewModel.Width;
            // Blocks until the window closes, which is why the caller can read results right after
            // this returns.
            mainWindow.ShowDialog();
        }

        private int ShowArrStormGeneratorDialog(string path, ActionMode actionMode, FolderViewMode folderViewMode = FolderViewMode.Normal)
        {
            var services = new PresentationServices();
            var mainWindow = new MainWindowView();
            MainView mainView = mainWindow.MainView;
            var mainViewModel = new MainViewModel(services);

            // These are process-wide settings, not restored afterwards, so they affect every later
            // HTTP request in the process, not only this dialog.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            InitServices(services, mainView, mainViewModel, mainWindow, actionMode);
            CreateInitialProject(path, folderViewMode, services);
            ShowMainWindow(mainWindow, mainViewModel);

            // Runs after the modal window has closed. CurrentProject must be non-null here, since
            // its FileName is read directly.
            _output = services.App.XpxContents;
            _selectedWorkingDirectory = services.ProjectController.CurrentFolder;
            _selectedFileName = services.ProjectController.CurrentProject.FileName;
            return services.App.ResultCode;
        }
    }
}
