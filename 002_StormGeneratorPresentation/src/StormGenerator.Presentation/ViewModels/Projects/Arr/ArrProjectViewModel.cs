/*
 * Drives the editing screen of an ARR project. It works on the project and input data held in the
 * shared presentation services rather than on copies of its own. Construction reads the project,
 * loads ARR input data into the services, and then builds child view models for the summary, AEP
 * and duration lists, options and actions. When the options report changed data files, input data
 * is reloaded and both lists reload from it. If the data hub file changed, the long-duration ARF
 * coefficients are also copied into the project. Saving first pushes the lists into the model and
 * then writes the project, asking for a path when none is set.
 */
using System;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Parser;
using ObdeTo.StormGenerator.Business.Projects.Arr.Persistence;
using static ObdeTo.StormGenerator.Presentation.Infrastructure.FileSelectors;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr {
    public class ArrProjectViewModel : ProjectViewModel {

        private readonly IPresentationServices _services;

        private ProjectSummaryViewModel _projectSummary;
        private AepsListViewModel _aepList;
        private DurationsListViewModel _durationList;
        private ProjectOptionsViewModel _projectOptions;
        private ProjectActionsViewModel _projectActions;

        /// <summary>
        /// True only when the object is built through the location constructor. It is passed on to
        /// the options and actions view models.
        /// </summary>
        private readonly bool _requiresLocation;

        private ArrProject _project;

        public ArrProjectViewModel(IPresentationServices services) {

            _services = services;

            Init();
            UpdateTitle();

        }

        public ArrProjectViewModel(IPresentationServices services,
            string location) {

            _requiresLocation = true;
            _location = location;
            _services = services;

            Init();
            UpdateTitle();

        }

        public ProjectOptionsViewModel ProjectOptions {
            get => _projectOptions;
            set {
                _projectOptions = value;
                RaisePropertyChanged(nameof(ProjectOptions));
            }
        }

        public ProjectSummaryViewModel ProjectSummary {
            get => _projectSummary;
            set {
                _projectSummary = value;
                RaisePropertyChanged(nameof(ProjectSummary));
            }
        }

        public AepsListViewModel AepList {
            get => _aepList;
            set {
                _aepList = value;
                RaisePropertyChanged(nameof(AepList));
            }
        }

        public DurationsListViewModel DurationList {
            get => _durationList;
            set {
                _durationList = value;
                RaisePropertyChanged(nameof(DurationList));
            }
        }

        public ProjectActionsViewModel ProjectActions {
            get => _projectActions;
            set {
                _projectActions = value;
                RaisePropertyChanged(nameof(ProjectActions));
            }
        }

        /// <summary>
        /// Read from the shared project, so it follows any change to the services' project file
        /// name.
        /// </summary>
        public override string FileName => _services.Data.Project.FileName;

        private void SetFileName(string fileName) {
            _services.Data.Project.FileName = fileName;
        }

        /// <summary>
        /// Only the AEP and duration lists are flushed into the model here.
        /// </summary>
        public override void SaveToModel() {
            _aepList.SaveToModel();
            _durationList.SaveToModel();
        }

        public override void Close() {

        }

        public override void Save() {
            
            // With no file name yet, a save dialog is shown. If the dialog is cancelled, nothing
            // is written and FileName stays empty.
            if (string.IsNullOrEmpty(FileName)) {
                
                if(_services.Dialog.SaveFileDialog(null, null, 
                       StormGeneratorZip.Extension,
                       StormGeneratorZip.Filter, out string path)){
                    
                    SetFileName(path);
                    // The title is refreshed and announced before the write starts, so the new
                    // file name shows even if the write then fails.
                    UpdateTitle();
                    OnTitleChanged();

                    SaveCurrentProject();
                }
                
            } else {
                
                SaveCurrentProject();
                
            }
            
        }

        public override void SaveAs() {
            
            if (_services.Dialog.SaveFileDialog(null, null, 
                    StormGeneratorZip.Extension,
                    StormGeneratorZip.Filter, out string path)) {
                
                SetFileName(path);
                // FileName is now set, so Save skips its dialog and writes straight to the chosen
                // path.
                Save();
                
            }
            
            
        }

        /// <summary>
        /// Order matters here. Input data is loaded into the services before the list, options and
        /// actions view models are built, so they are created against the current ArrData.
        /// </summary>
        private void Init() {

            _project = _services.Data.Project;

            LoadArrInputData();

            _projectSummary = new ProjectSummaryViewModel(_project);
            AepList = new AepsListViewModel(_services);
            DurationList = new DurationsListViewModel(_services);
            _projectOptions = new ProjectOptionsViewModel(_services, _project, _requiresLocation);
            // Changes to the selected data files trigger a reload of the input data and the lists.
            _projectOptions.DataFilesChanged += ProjectOptions_DataFilesChanged;
            ProjectActions = new ProjectActionsViewModel(_services, _requiresLocation, _location);

        }

        private void ProjectOptions_DataFilesChanged(object sender, EventArgs e) {
            LoadArrDataFromInputs();
        }

        /// <summary>
        /// Input data must be reloaded first, because both lists and the ARF copy read the newly
        /// stored ArrData.
        /// </summary>
        private void LoadArrDataFromInputs() {

            LoadArrInputData();
            _aepList.LoadFromArrInputData();
            _durationList.LoadFromArrInputData();
            CopyArfsFromInputData();

        }

        private void CopyArfsFromInputData() {

            // Without a new data hub file, the project's existing ARF coefficients are left
            // untouched.
            if (!_projectOptions.InputData.DataFiles.ArrDataHub.DataFileWasChanged) {
                return;
            }

            var arfCoefficients = _project.Arfs.LongDurationCoefficients;
            var inputCoefficients = _services.Data.ArrData.ArfParameters.Coefficients;

            arfCoefficients.A = inputCoefficients.A;
            arfCoefficients.B = inputCoefficients.B;
            arfCoefficients.C = inputCoefficients.C;
            arfCoefficients.D = inputCoefficients.D;
            arfCoefficients.E = inputCoefficients.E;
            arfCoefficients.F = inputCoefficients.F;
            arfCoefficients.G = inputCoefficients.G;
            arfCoefficients.H = inputCoefficients.H;
            arfCoefficients.I = inputCoefficients.I;
        }

        private void LoadArrInputData() {
            // Each call builds a fresh loader from the project and replaces the services' ArrData
            // with its result.
            var loader = new DataLoader(_services.Data.Project);
            loader.Load();
            _services.Data.ArrData = loader.Data;
        }

        private void SaveCurrentProject() {
            
            // List edits are pushed into the model first so the writer sees them.
            SaveToModel();
            new ArrProjectWriter(_services.Data.Project).Write();
            
        }

    }
}
