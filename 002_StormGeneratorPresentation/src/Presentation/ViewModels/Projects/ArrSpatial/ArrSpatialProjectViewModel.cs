/*
 * Edits a spatial project, which is a list of location tags each paired with an ARR project file,
 * held as TaggedProjectViewModel rows. The model and its file name live in the shared
 * SpatialProjectData service. This view model copies the rows into that model on save, rebuilds
 * them from it on load, and keeps its own copy of the file name for the title. Save asks for a
 * file name if none is set, then writes the model with ArrSpatialProjectWriter. Ok saves and
 * Cancel does not, and both then reopen the folder project for the spatial file's directory.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models;
using System.Windows.Input;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Persistence;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.ArrSpatial
{
    public class ArrSpatialProjectViewModel : ProjectViewModel
    {
        IPresentationServices _services;
        IProjectHostViewModel _projectHost;

        /// <summary>
        /// Mirrors SpatialProjectData.FileName; SetFileName updates both, so FileName and the
        /// written file agree.
        /// </summary>
        string _projectFileName;
        ObservableCollection<TaggedProjectViewModel> _locationTaggedProjects;

        public override string FileName => _projectFileName;

        public ObservableCollection<TaggedProjectViewModel> LocationTaggedProjects => _locationTaggedProjects;

        public ICommand AddLocationCommand { get; }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }

        public ArrSpatialProjectViewModel(IPresentationServices services, IProjectHostViewModel projectHost)
        {
            _services = services;
            _projectHost = projectHost;

            _projectFileName = _services.SpatialProjectData.FileName;

            _locationTaggedProjects = new ObservableCollection<TaggedProjectViewModel>();

            AddLocationCommand = CreateCommand(OnAddLocation);

            OkCommand = CreateCommand(OnOk);
            CancelCommand = CreateCommand(OnCancel);

            // The rows reflect the shared model as soon as the view model exists. UpdateTitle then
            // shows the file name or [Not Saved] with no location prefix, since _location is never
            // set in this class.
            LoadFromModel();
            UpdateTitle();
        }

        void OnAddLocation()
        {
            TaggedProjectViewModel location = new TaggedProjectViewModel(_services, _projectHost);

            AddLocationViewModel(location);
        }

        void AddLocationViewModel(TaggedProjectViewModel location)
        {
            // Every row is added through here so that its RequestRemoval is hooked;
            // OnRemoveLocation unhooks it when the row leaves.
            location.RequestRemoval += OnRemoveLocation;

            _locationTaggedProjects.Add(location);
        }

        void OnRemoveLocation(object sender, EventArgs e)
        {
            TaggedProjectViewModel taggedProject = sender as TaggedProjectViewModel;

            if (taggedProject != null)
            {
                taggedProject.RequestRemoval -= OnRemoveLocation;

                _locationTaggedProjects.Remove(taggedProject);
            }
        }

        public override void Save()
        {
            // With no file name the save dialog is shown, and cancelling it saves nothing; once a
            // name is chosen, the title is refreshed and TitleChanged raised before writing.
            if (string.IsNullOrEmpty(FileName))
            {
                string fileName;
                if (_services.Dialog.SaveFileDialog(null, null,
                                                    FileSelectors.StormGeneratorSpatialZip.Extension, FileSelectors.StormGeneratorSpatialZip.Filter,
                                                    out fileName))
                {
                    SetFileName(fileName);
                    UpdateTitle();
                    OnTitleChanged();
                    SaveCurrentProject();
                }
            }
            else
                SaveCurrentProject();
        }

        public override void SaveAs()
        {
            string fileName;
            if (_services.Dialog.SaveFileDialog(null, null,
                                                FileSelectors.StormGeneratorSpatialZip.Extension, FileSelectors.StormGeneratorSpatialZip.Filter,
                                                out fileName))
            {
                SetFileName(fileName);
                // The name is set first, so Save finds a non-empty FileName and writes without
                // asking again; the title is not refreshed on this path.
                Save();
            }
        }

        public override void Close()
        {
            // Closing this project closes the whole application, not just the project.
            _services.App.Close();
        }

        void OnCancel()
        {
            // Open a new Spatial Project
            OpenFolderProjectSpatial();
        }

        void OnOk()
        {
            // this will use SaveFileDialog if a file is not opened for this project
            Save();

            // Open a new Arr Spatial Project
            OpenFolderProjectSpatial();
        }

        void OpenFolderProjectSpatial()
        {
            string fileName = _services.SpatialProjectData.FileName;
            // The folder passed on is the directory part of the spatial file name; for example,
            // data\s.zip gives data.
            string folderOpen = Path.GetDirectoryName(fileName);
            _services.ProjectController.CreateFolderProjectSpatial(folderOpen, fileName);
        }

        void SetFileName(string fileName)
        {
            _services.SpatialProjectData.FileName = fileName;
            _projectFileName = fileName;
        }

        void SaveCurrentProject()
        {
            SaveToModel();

            new ArrSpatialProjectWriter(_services.SpatialProjectData.FileName, _services.SpatialProjectData.Model).Write();
        }

        /// <summary>
        /// The model is cleared and refilled in row order, so rows removed in the view disappear
        /// from the model; rows with empty tags or file names are stored as they are.
        /// </summary>
        public override void SaveToModel()
        {
            // Get the model
            ArrSpatialProject projectSpatial = _services.SpatialProjectData.Model;

            // Clear the model
            projectSpatial.Clear();

            // Add the location projects
            foreach (TaggedProjectViewModel location in _locationTaggedProjects)
            {
                LocationProjectItem item = new LocationProjectItem();
                item.Location = location.LocationTag;
                item.ArrProjectFileName = location.FileName;

                projectSpatial.LocationProjects.Add(item);
            }    
        }

        public override void LoadFromModel()
        {
            // Get the model
            ArrSpatialProject model = _services.SpatialProjectData.Model;

            // Clearing first avoids duplicating rows when LoadFromModel runs again.
            LocationTaggedProjects.Clear();

            // Add Locations
            foreach (LocationProjectItem location in model.LocationProjects)
            {
                TaggedProjectViewModel item = new TaggedProjectViewModel(_services, _projectHost);
                item.LocationTag = location.Location;
                item.FileName = location.ArrProjectFileName;

                AddLocationViewModel(item);
            }
        }
    }
}
