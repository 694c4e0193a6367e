/*
 * Lists the project files in a folder and lets the user create, open, delete or import one, or
 * close the screen. The folder view mode decides three things: the file extension to list, which
 * project controller calls New and Edit make, and whether Import reads the selected zip. The
 * action mode decides the button labels and whether the append/replace choice is shown. The
 * current folder is stored on the project host, and setting it refills the file list while keeping
 * the selection if that file is still present. Import and Close both end through the app service,
 * and Import also passes a result code and the read contents.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ObdeTo.StormGenerator.Business.Infrastructure.Zip;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using static ObdeTo.StormGenerator.Presentation.Infrastructure.FileSelectors;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.Services.ProjectController;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Folder {
    public class FolderProjectViewModel : ProjectViewModel {

        private readonly FolderViewMode _folderViewMode;
        private string _importButtonLabel;
        private string _cancelButtonLabel;
        private ActionMode _actionMode;
        /// <summary>
        /// Visible only in ImportCancel mode, where the append or replace choice applies.
        /// </summary>
        private Visibility _onImportGroupVisibility;

        private readonly IPresentationServices _services;
        private readonly IProjectHostViewModel _projectHost;
        private ObservableCollection<string> _files;
        private string _selectedFile;
        /// <summary>
        /// Backs both ShouldAppendOnImport and ShouldReplaceOnImport, which are each other's
        /// inverse.
        /// </summary>
        private bool _shouldAppendOnImport;
        private string _message;

        /// <summary>
        /// selectedFileName becomes the initial selection. It survives the first file scan only if
        /// that file is in the folder.
        /// </summary>
        public FolderProjectViewModel(
            FolderViewMode folderViewMode,
            IPresentationServices services, IProjectHostViewModel projectHost,
            ActionMode actionMode, string folder, string selectedFileName = null) {

            _folderViewMode = folderViewMode;
            _services = services;
            _projectHost = projectHost;
            _actionMode = actionMode;

            // The list and selection must exist before InitCurrentFolder runs. Setting
            // CurrentFolder calls RefreshFiles, which clears the list and restores the selection.
            _files = new ObservableCollection<string>();
            _selectedFile = selectedFileName;

            InitCurrentFolder(folder);

            // Import appends by default.
            _shouldAppendOnImport = true;

            InitActionModeControls();

            NewCommand = CreateCommand(OnNew);
            EditCommand = CreateCommand(OnEdit, CanExecuteEdit);
            DeleteCommand = CreateCommand(OnDelete, CanExecuteDelete);
            ImportCommand = CreateCommand(OnImport, CanExecuteImport);
            CloseCommand = CreateCommand(OnClose);

            RefreshCommand = CreateCommand(OnRefresh, CanExecuteRefresh);
            SelectCurrentFolderCommand = CreateCommand(OnSelectCurrentFolder);

            InitTitle();

        }

        public ICommand NewCommand { get; }
        public ICommand EditCommand { get; }
        public ICommand DeleteCommand { get; }
        public ICommand ImportCommand { get; }
        public ICommand CloseCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand SelectCurrentFolderCommand { get; }

        public ObservableCollection<string> Files {
            get => _files;
            set {
                _files = value;
                RaisePropertyChanged(nameof(Files));
            }
        }

        /// <summary>
        /// Stored on the host rather than here, so this value is the host's CurrentFolder. Every
        /// set rescans the folder.
        /// </summary>
        public string CurrentFolder {
            
            get => _projectHost.CurrentFolder;
            set
            {
                _projectHost.CurrentFolder = value;
                RaisePropertyChanged(nameof(CurrentFolder));
                RefreshFiles();
            }
        }

        public string SelectedFile {

            get => _selectedFile;
            set {
                _selectedFile = value;
                RaisePropertyChanged(nameof(SelectedFile));
            }

        }

        public bool ShouldAppendOnImport {

            get => _shouldAppendOnImport;
            set {
                _shouldAppendOnImport = value;
                RaisePropertyChanged(nameof(ShouldAppendOnImport));
                RaisePropertyChanged(nameof(ShouldReplaceOnImport));
            }

        }

        /// <summary>
        /// Writing either radio-style property flips the same field and raises both notifications,
        /// so the pair stays consistent in the view.
        /// </summary>
        public bool ShouldReplaceOnImport {

            get => !_shouldAppendOnImport;
            set {
                _shouldAppendOnImport = !value;
                RaisePropertyChanged(nameof(ShouldReplaceOnImport));
                RaisePropertyChanged(nameof(ShouldAppendOnImport));
            }

        }

        /// <summary>
        /// The selected file path serves as this project's file name.
        /// </summary>
        public override string FileName => _selectedFile;

        public string ImportButtonLabel {

            get => _importButtonLabel;
            set {
                _importButtonLabel = value;
                RaisePropertyChanged(nameof(ImportButtonLabel));
            }

        }

        public string CancelButtonLabel {

            get => _cancelButtonLabel;
            set {
                _cancelButtonLabel = value;
                RaisePropertyChanged(nameof(CancelButtonLabel));
            }

        }

        public Visibility OnImportGroupVisibility {

            get => _onImportGroupVisibility;
            set {
                _onImportGroupVisibility = value;
                RaisePropertyChanged(nameof(OnImportGroupVisibility));
            }

        }

        public string Message {

            get => _message;
            set {
                _message = value;
                RaisePropertyChanged(nameof(Message));
            }

        }

        public override bool CanSave() {
            return false;
        }

        public override bool CanSaveAs() {
            return false;
        }

        private bool CanExecuteRefresh() {
            return true;
        }

        private void OnRefresh() {
            Message = "";
            RefreshFiles();
        }

        private bool CanExecuteImport() {
            return SelectedFileIsValid();
        }

        /// <summary>
        /// In SpatiallyVarying mode no zip is read, and the contents passed on are an empty string.
        /// </summary>
        private void OnImport() {

            var xpxContents = "";

            if (_folderViewMode == FolderViewMode.Normal) {
                xpxContents = GetXpxContents();
            }

            // Append maps to result 2 and replace to 1. For example, with ShouldAppendOnImport
            // true, the app is closed with 2 and the xpx text.
            int result = _shouldAppendOnImport ? 2 : 1;
            _services.App.Close(result, xpxContents);

        }

        /// <summary>
        /// Load the contents of the StormGeneratorZip file as a string
        /// </summary>
        private string GetXpxContents() {

            // Opens the selected file as a zip and returns the text of its StormGenerator.xpx
            // entry.
            var xpxReader = new ZipFileReader(SelectedFile);

            var zipTextItem = xpxReader.ReadItem("StormGenerator.xpx");

            return zipTextItem.Contents;

        }

        private void OnClose() {
            _services.App.Close();
        }

        private bool CanExecuteDelete() {
            return SelectedFileIsValid();
        }

        private void OnDelete() {

            // Checked again because the file may have been removed since CanExecute last ran.
            if (SelectedFileIsValid()) {
                var message = $"Are you sure you want to delete {_selectedFile} ?";

                if (_services.Dialog.ShowYesNoMessageBox("Confirm Delete", message)) {
                    File.Delete(_selectedFile);
                    // The deleted path is no longer listed, so the refresh leaves nothing
                    // selected.
                    RefreshFiles();
                }
            }

        }

        private bool CanExecuteEdit() {
            return SelectedFileIsValid();
        }

        /// <summary>
        /// Opens the selected file as a normal or spatially varying ARR project, according to the
        /// folder view mode.
        /// </summary>
        private void OnEdit() {
            
            if (_folderViewMode == FolderViewMode.Normal) {
                _services.ProjectController.OpenArrProject(_selectedFile);
            } else {
                _services.ProjectController.OpenArrSpatialProject(_selectedFile);
            }
            
        }

        private void OnNew() {

            if (_folderViewMode == FolderViewMode.Normal) {
                _services.ProjectController.CreateArrProject();
            } else {
                _services.ProjectController.CreateArrSpatialProject();
            }

        }

        /// <summary>
        /// Keeps the selection across a rescan. The path is saved, the selection and list are
        /// cleared, and the list is refilled. The saved path is reselected only if it is still
        /// listed, so a selected file that was renamed on disk leaves SelectedFile null.
        /// </summary>
        private void RefreshFiles() {

            var file = _selectedFile;

            // Cleared through the property so bindings see the selection drop before the items are
            // removed.
            SelectedFile = null;
            _files.Clear();

            GetFilesInCurrentFolder().ForEach(item => {
                _files.Add(item);
            });

            if (_files.Contains(file)) {
                SelectedFile = file;
            }

        }

        private System.Collections.Generic.List<string> GetFilesInCurrentFolder() {

            var extension = StormGeneratorZip.Extension;

            if (_folderViewMode == FolderViewMode.SpatiallyVarying) {
                extension = StormGeneratorSpatialZip.Extension;
            }

            // The extension is used as the search pattern. The returned entries include the folder
            // path, so they compare directly with a saved selection. The folder must exist, or
            // Directory.GetFiles throws.
            return Directory.GetFiles(CurrentFolder, extension).ToList();
        }

        private bool SelectedFileIsValid() {

            // Valid means a non-empty path that exists on disk at the moment of the call. A file
            // deleted outside the app therefore stops enabling Edit, Delete and Import when these
            // are re-queried.
            if (!string.IsNullOrEmpty(_selectedFile) && File.Exists(_selectedFile)) {
                return true;
            }

            return false;
        }

        private void OnSelectCurrentFolder() {

            Message = "";

            // If the dialog is cancelled, the folder and list stay as they are.
            if (_services.Dialog.SelectFolderDialog(CurrentFolder, out var folder)) {
                CurrentFolder = folder;
            }
        }

        private void InitCurrentFolder(string folder) {

            // A missing folder falls back to the My Documents path and leaves a message naming
            // both folders. The message is built after the switch so it shows the new folder.
            if (Directory.Exists(folder)) {
                CurrentFolder = folder;
            } else {
                var invalidFolder = folder;
                CurrentFolder = DirectoryHelper.GetMyDocumentsPath();
                Message = $"Current folder \"{invalidFolder}\" doesn't exist. Using \"{CurrentFolder}\"";
            }

        }

        private void InitActionModeControls() {

            // ImportCancel shows Import and Cancel along with the append/replace group. Any other
            // mode shows Select and Close and collapses the group.
            if (_actionMode == ActionMode.ImportCancel) {

                ImportButtonLabel = "Import";
                CancelButtonLabel = "Cancel";
                OnImportGroupVisibility = Visibility.Visible;

            } else {

                ImportButtonLabel = "Select";
                CancelButtonLabel = "Close";
                OnImportGroupVisibility = Visibility.Collapsed;
            }

        }

        private void InitTitle() {

            // Title holds only a suffix: empty for Normal, " - SPATIALLY VARYING" otherwise.
            if (_folderViewMode == FolderViewMode.Normal) {
                Title = "";
            } else {
                Title = " - SPATIALLY VARYING";
            }

        }

    }
}
