/*
 * Dialog that edits three export switches of an ArrProject: rainfall, infiltration and global
 * storm definitions. LoadFromModel copies them from the project's ExportOptions, and OnOk writes
 * them back before handing on to the base dialog. Whether OK can run is left to the base dialog,
 * since no check is added here.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs
{
    public class OutputOptionsViewModel : DialogViewModel
    {
        /// <summary>
        /// These fields map to ExportOptions.Rainfall, Infiltration and GlobalStorms in turn, as
        /// LoadFromModel and SaveToModel show.
        /// </summary>
        private bool _shouldExportRainfallGldbs;
        private bool _shouldExportInfiltrationGldb;
        private bool _shouldExportGlobalStormDefinitions;
        private ArrProject _model;

        public OutputOptionsViewModel(ArrProject model)
        {
            Title = "Output Options";
            Height = 320;
            Width = 680;
            _model = model;
        }

        public bool ShouldExportRainfallGldbs
        {
            get
            {
                return _shouldExportRainfallGldbs;
            }
            set
            {
                _shouldExportRainfallGldbs = value;
                RaisePropertyChanged("ShouldExportRainfallGldbs");
            }
        }

        public bool ShouldExportInfiltrationGldb
        {
            get
            {
                return _shouldExportInfiltrationGldb;
            }
            set
            {
                _shouldExportInfiltrationGldb = value;
                RaisePropertyChanged("ShouldExportInfiltrationGldb");
            }
        }

        public bool ShouldExportGlobalStormDefinitions
        {
            get
            {
                return _shouldExportGlobalStormDefinitions;
            }
            set
            {
                _shouldExportGlobalStormDefinitions = value;
                RaisePropertyChanged("ShouldExportGlobalStormDefinitions");
            }
        }

        public override void OnOk()
        {
            SaveToModel();

            base.OnOk();
        }

        /// <summary>
        /// Assigns the fields directly, so no change notification is raised for the three switches.
        /// </summary>
        public override void LoadFromModel()
        {
            _shouldExportGlobalStormDefinitions = _model.ExportOptions.GlobalStorms;
            _shouldExportInfiltrationGldb = _model.ExportOptions.Infiltration;
            _shouldExportRainfallGldbs = _model.ExportOptions.Rainfall;
        }

        /// <summary>
        /// All three switches are written on every save, whether or not they were changed.
        /// </summary>
        public override void SaveToModel()
        {
            _model.ExportOptions.GlobalStorms = _shouldExportGlobalStormDefinitions;
            _model.ExportOptions.Infiltration = _shouldExportInfiltrationGldb;
            _model.ExportOptions.Rainfall = _shouldExportRainfallGldbs;
        }
    }
}
