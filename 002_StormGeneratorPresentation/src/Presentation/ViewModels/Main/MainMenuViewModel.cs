/*
 * Backs the main menu. Each File and Help item is a relay command that forwards to the project
 * controller, the dialog service, the process launcher, or the project the host currently holds.
 * Availability hinges on IsProjectOpen. New, Open and Open Folder are enabled only when no real
 * project is open, while Close, Save and Save As need one. Save and Save As also defer to the
 * project's own CanSave and CanSaveAs. Exit and online help are always available.
 */
using System.Windows.Input;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Main
{
    public class MainMenuViewModel : ViewModel
    {
        private readonly IPresentationServices _services;
        /// <summary>
        /// The host is read on every check, so CurrentProject reflects whichever project the host
        /// holds at that moment.
        /// </summary>
        private IProjectHostViewModel _projectHost;

        /// <summary>
        /// Gets the FileNewCommand
        /// </summary>
        public ICommand FileNewCommand { get; }

        /// <summary>
        /// Gets the FileOpenCommand
        /// </summary>
        public ICommand FileOpenCommand { get; }

        /// <summary>
        /// Gets the FileOpenFolderCommand
        /// </summary>
        public ICommand FileOpenFolderCommand { get; }

        /// <summary>
        /// Gets the FileCloseCommand
        /// </summary>
        public ICommand FileCloseCommand { get; }

        /// <summary>
        /// Gets the FileSaveCommand
        /// </summary>
        public ICommand FileSaveCommand { get; }

        /// <summary>
        /// Gets the FileSaveAsCommand
        /// </summary>
        public ICommand FileSaveAsCommand { get; }

        /// <summary>
        /// Gets the FileExitCommand
        /// </summary>
        public ICommand FileExitCommand { get; }

        /// <summary>
        /// Gets the HelpOnlineDocumentationCommand
        /// </summary>
        public ICommand HelpOnlineDocumentationCommand { get; }

        public MainMenuViewModel(IPresentationServices services,
            IProjectHostViewModel projectHost)
        {
            _services = services;
            _projectHost = projectHost;

            FileNewCommand = CreateCommand(OnFileNewCommand, CanExecuteFileNewCommand);
            FileOpenCommand = CreateCommand(OnFileOpenCommand, CanExceuteFileOpenCommand);
            FileOpenFolderCommand = CreateCommand(OnFileOpenFolderCommand, CanExecuteFileOpenFolderCommand);
            FileCloseCommand = CreateCommand(OnFileCloseCommand, CanExecuteFileCloseCommand);
            FileSaveCommand = CreateCommand(OnFileSaveCommand, CanExecuteFileSaveCommand);
            FileSaveAsCommand = CreateCommand(OnFileSaveAsCommand, CanExceuteFileSaveAsCommand);
            FileExitCommand = CreateCommand(OnFileExitCommand);

            HelpOnlineDocumentationCommand = CreateCommand(OnHelpOnlineDocumentation);
        }

        private bool CanExecuteFileNewCommand()
        {
            return !IsProjectOpen();
        }

        private void OnFileNewCommand()
        {
            _services.ProjectController.CreateArrProject();
        }

        private void OnFileExitCommand()
        {
            _services.App.Close();
        }

        private bool CanExecuteFileCloseCommand()
        {
            return IsProjectOpen();
        }

        private void OnFileCloseCommand()
        {
            // Close is called on the current project before CreateEmptyProject; note that
            // ArrSpatialProjectViewModel.Close shuts the whole application.
            _projectHost.CurrentProject.Close();
            _services.ProjectController.CreateEmptyProject();
        }

        private bool CanExceuteFileSaveAsCommand()
        {
            return IsProjectOpen() && _projectHost.CurrentProject.CanSaveAs();
        }

        private void OnFileSaveAsCommand()
        {
            _projectHost.CurrentProject.SaveAs();
        }

        private bool CanExecuteFileSaveCommand()
        {
            return IsProjectOpen() && _projectHost.CurrentProject.CanSave();
        }

        private void OnFileSaveCommand()
        {
            _projectHost.CurrentProject.Save();
        }

        private bool CanExceuteFileOpenCommand()
        {
            return !IsProjectOpen();
        }

        private void OnFileOpenCommand()
        {
            // A false return from the dialog leaves everything as it was, and only a chosen path
            // reaches OpenArrProject. The first two arguments are null, so no initial directory or
            // extra filter is passed beyond the zip extension and filter.
            if (_services.Dialog.OpenFileDialog(null, null,
                                                FileSelectors.StormGeneratorZip.Extension, FileSelectors.StormGeneratorZip.Filter,
                                                out var fileName))
            {
                _services.ProjectController.OpenArrProject(fileName);
            }
        }

        private bool CanExecuteFileOpenFolderCommand()
        {
            return !IsProjectOpen();
        }

        private void OnFileOpenFolderCommand()
        {
            // The folder dialog starts at the controller's CurrentFolder; a chosen folder opens a
            // folder project with a null file name.
            if (_services.Dialog.SelectFolderDialog(_services.ProjectController.CurrentFolder, out string folder))
                _services.ProjectController.CreateFolderProject(folder, null);
        }

        private void OnHelpOnlineDocumentation()
        {
            _services.ProcessLauncher.ShowOnlineHelp();
        }

        private bool IsProjectOpen()
        {
            // A missing controller counts as no project open, which keeps New, Open and Open
            // Folder enabled and the rest disabled. Otherwise the controller decides whether the
            // host's current project is an empty one.
            if (_services.ProjectController == null || _services.ProjectController.IsEmpty(_projectHost.CurrentProject))
                return false;

            return true;
        }
    }
}
