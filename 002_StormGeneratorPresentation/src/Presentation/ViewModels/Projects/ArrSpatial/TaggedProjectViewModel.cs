/*
 * Represents one row of a spatial project: a location tag paired with an ARR project file name,
 * plus longitude, latitude and status for display. SelectFile lets the user choose an existing
 * project zip. EditProject opens the named ARR project for the tag, first generating a file name
 * in the controller's current folder when none is set. Remove raises RequestRemoval so that the
 * owning list can drop the row.
 */
using System;
using System.Windows.Input;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.Services.ProjectController;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.ArrSpatial
{
    public class TaggedProjectViewModel : ViewModel
    {
        IPresentationServices _services;
        IProjectHostViewModel _projectHost;

        string _locationTag;
        string _fileName;

        /// <summary>
        /// Longitude, latitude and status are neither filled in nor read by this class.
        /// </summary>
        decimal _longitude;
        decimal _latitude;

        string _status;

        /// <summary>
        /// Raised by RemoveCommand; the row does not remove itself, the subscriber does.
        /// </summary>
        public event EventHandler RequestRemoval;

        public TaggedProjectViewModel(IPresentationServices services, IProjectHostViewModel projectHost)
        {
            _services = services;
            _projectHost = projectHost;

            SelectFileCommand = CreateCommand(OnSelectFile);
            EditProjectCommand = CreateCommand(OnEditProject);
            RemoveCommand = CreateCommand(OnRemove);
        }

        /// <summary>
        /// Gets or sets the description of the location
        /// </summary>
        public string LocationTag
        {
            get { return _locationTag; }
            set
            {
                _locationTag = value;
                RaisePropertyChanged(() => LocationTag);
            }
        }

        /// <summary>
        /// Gets or sets the name of the file
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                RaisePropertyChanged(() => FileName);
            }
        }

        /// <summary>
        /// Gets or sets the longitude
        /// </summary>
        public decimal Longitude
        {
            get { return _longitude; }
            set
            {
                _longitude = value;
                RaisePropertyChanged(() => Longitude);
            }
        }

        /// <summary>
        /// Gets or sets the latitude
        /// </summary>
        public decimal Latitude
        {
            get { return _latitude; }
            set
            {
                _latitude = value;
                RaisePropertyChanged(() => Latitude);
            }
        }

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                RaisePropertyChanged(() => Status);
            }
        }

        /// <summary>
        /// SelectFileCommand
        /// </summary>
        public ICommand SelectFileCommand { get; }

        /// <summary>
        /// EditProjectCommand
        /// </summary>
        public ICommand EditProjectCommand { get; }

        public ICommand RemoveCommand { get; }
        
        void OnSelectFile()
        {
            // An empty initial directory and filter are passed, with the zip extension and filter
            // from FileSelectors; a cancelled dialog keeps the current FileName.
            var initialDirectory = "";
            var filter = "";

            if (_services.Dialog.OpenFileDialog(initialDirectory, filter, FileSelectors.StormGeneratorZip.Extension, FileSelectors.StormGeneratorZip.Filter, out var fileName))
            {
                FileName = fileName;
            }
        }

        void OnEditProject()
        {
            // A tag is required because it both names any generated file and is passed to
            // OpenArrProjectForLocation; without one, a message box is shown and nothing opens.
            if (string.IsNullOrEmpty(LocationTag))
            {
                _services.Dialog.ShowMessageBox("A location is required.");
                return;
            }

            if (string.IsNullOrEmpty(FileName))
            {
                // The generated name is kept on the row, so the spatial project's SaveToModel
                // writes it to the model on the next save.
                FileName = ProjectFileNameGenerator.GetNewArrProjectFileName(_services.ProjectController.CurrentFolder, LocationTag);
            }
            _services.ProjectController.OpenArrProjectForLocation(FileName, LocationTag);
        }

        void OnRemove()
        {
            // Without a subscriber the event is null and Remove does nothing.
            RequestRemoval?.Invoke(this, EventArgs.Empty);
        }
    }
}
