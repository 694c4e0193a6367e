/*
 * Edits the areal reduction factor settings of an ArrProject in a dialog: a catchment area,
 * switches for using depths and using patterns, long-duration coefficients and a CSV of areal
 * temporal patterns. The area is typed as text and parsed into a number. Each change to the area
 * or to either switch reruns validation, which adds or removes error messages on the text property
 * and makes the OK command re-check whether it can run. LoadFromModel copies the model's values in
 * and SaveToModel writes them back, passing both calls on to the coefficient and pattern-file
 * child view models. OnOk saves before handing on to the base dialog.
 */
using System.Windows.Input;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.ArfControls;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs
{
    public class ArfControlsViewModel : DialogViewModel
    {
        private const string TotalCatchmentAreaInHaGreaterThanZeroValidation = "Total Catchment Area must be a number greater than zero.";
        private const string TotalCatchmentAreaMustBeBiggerThan75km = "To use Patterns, Total Catchment Area must be 75 Km² or greater.";
        /// <summary>
        /// Key under which validation errors are attached. It holds the text property's name, so
        /// errors show against the bound text box, and ApplyValidation raises a change for this
        /// name so the view re-reads them.
        /// </summary>
        private const string TotalCatchmentAreaInHaStrProperty = "TotalCatchmentAreaInKm2Str";

        private IPresentationServices _services;
        private double _totalCatchmentAreaInKm2;
        private string _totalCatchmentAreaInKm2Str;
        private string _arfTemporalPatternsCsvFileName;
        private ArfCoefficientsViewModel _factorCoefficients;
        private DataFileViewModel _arealTemporalPatterns;
        private bool _useDepths;
        private bool _usePatterns;
        private ArrProject _model;

        public ICommand SelectArfTemporalPatternsCsvFileName { get; }

        /// <summary>
        /// The children are built here so they exist before LoadFromModel calls into them; no
        /// values are read from the model until LoadFromModel runs.
        /// </summary>
        public ArfControlsViewModel(IPresentationServices services, ArrProject model)
        {
            _services = services;
            _model = model;

            Title = "Areal Reduction Factor Controls";
            Height = 350;
            Width = 600;

            _factorCoefficients = new ArfCoefficientsViewModel(_model.Arfs.LongDurationCoefficients);

            InitArealTemporalPatterns();
        }

        public double TotalCatchmentAreaInKm2
        {
            get
            {
                return _totalCatchmentAreaInKm2;
            }
            set
            {
                // The field is stored before validating because the validation checks read this
                // field, not the incoming value.
                _totalCatchmentAreaInKm2 = value;
                RaisePropertyChanged("TotalCatchmentAreaInKm2");
                ApplyValidation();
            }
        }

        public string TotalCatchmentAreaInKm2Str
        {
            get
            {
                return _totalCatchmentAreaInKm2Str;
            }
            set
            {
                _totalCatchmentAreaInKm2Str = value;
                double area;
                // TryParse uses the current culture, and any text it cannot read, including empty
                // or null, gives 0; for example "abc" leaves the typed text in place but sets the
                // area to 0, which fails the depth rule when UseDepths is on.
                if (!double.TryParse(_totalCatchmentAreaInKm2Str, out area))
                {
                    area = 0;
                }
                // Assigning through the numeric property, not its field, makes validation run for
                // every text edit.
                TotalCatchmentAreaInKm2 = area;
                RaisePropertyChanged(TotalCatchmentAreaInHaStrProperty);
            }
        }

        public ArfCoefficientsViewModel FactorCoefficients
        {
            get
            {
                return _factorCoefficients;
            }
        }

        public string ArfTemporalPatternsCsvFileName
        {
            get
            {
                return _arfTemporalPatternsCsvFileName;
            }
            set
            {
                _arfTemporalPatternsCsvFileName = value;
                RaisePropertyChanged("ArfTemporalPatternsCsvFileName");
            }
        }

        public bool UseDepths
        {
            get
            {
                return _useDepths;
            }
            set
            {
                _useDepths = value;
                RaisePropertyChanged("UseDepths");
                ApplyValidation();
            }
        }

        public bool UsePatterns
        {
            get
            {
                return _usePatterns;
            }
            set
            {
                _usePatterns = value;
                RaisePropertyChanged("UsePatterns");
                ApplyValidation();
            }
        }

        public DataFileViewModel ArealTemporalPatterns
        {
            get
            {
                return _arealTemporalPatterns;
            }
            set
            {
                _arealTemporalPatterns = value;
                RaisePropertyChanged("ArealTemporalPatterns");
            }
        }

        /// <summary>
        /// Passes whenever depths are off; otherwise the area must be strictly positive, so 0 fails
        /// and 0.1 passes.
        /// </summary>
        private bool IsValidForDepths()
        {
            return (_useDepths == false || (_totalCatchmentAreaInKm2 > 0));
        }

        /// <summary>
        /// The 75 threshold is inclusive: 75 passes and 74.9 fails. With both switches on and an
        /// area of 50, the depth rule passes but this one fails.
        /// </summary>
        private bool IsValidForPatterns()
        {
            return (_usePatterns == false || (_totalCatchmentAreaInKm2 >= 75));
        }

        /// <summary>
        /// Checks both rules without touching the error list, which is why the OK command's
        /// can-execute check calls this and not ValidateTotalCatchmentArea.
        /// </summary>
        public override bool Validate()
        {
            if (!IsValidForDepths())
            {
                return false;
            }
            if (!IsValidForPatterns())
            {
                return false;
            }
            return true;
        }

        public override bool OnOkCanExecute()
        {
            return Validate();
        }

        public override void OnOk()
        {
            SaveToModel();

            base.OnOk();
        }

        /// <summary>
        /// The area goes through the text setter, so it is turned into text and parsed back in the
        /// current culture and validated. That validation uses the switch values held before this
        /// load, because the switches are assigned afterwards straight to their fields, which
        /// raises no change notification.
        /// </summary>
        public override void LoadFromModel()
        {
            TotalCatchmentAreaInKm2Str = _model.Arfs.TotalCatchmentAreaInKm2.ToString();
            _useDepths = _model.Arfs.UseDepths;
            _usePatterns = _model.Arfs.UsePatterns;
            _factorCoefficients.LoadFromModel();
            _arealTemporalPatterns.LoadFromModel();
        }

        public override void SaveToModel()
        {
            // The parsed number is saved, not the text, so unreadable text is saved as 0.
            _model.Arfs.TotalCatchmentAreaInKm2 = _totalCatchmentAreaInKm2;
            _factorCoefficients.SaveToModel();
            _model.Arfs.UseDepths = _useDepths;
            _model.Arfs.UsePatterns = _usePatterns;
            _arealTemporalPatterns.SaveToModel();
        }

        /// <summary>
        /// The error list is updated first so that the OK re-check and the view's re-read of the
        /// text property both see the current errors.
        /// </summary>
        private void ApplyValidation()
        {
            ValidateTotalCatchmentArea();
            OkCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(TotalCatchmentAreaInHaStrProperty);
        }

        private bool ValidateTotalCatchmentArea()
        {
            // Both helpers run before either result is tested, so each one adds or removes its own
            // message.
            var validForDepths = ValidateForDepths();
            var validForPatterns = ValidateForPatterns();

            // avoid optimizing boolean expression (don't combine) because we want to display all validations, not short-circuit after first fail
            if (!validForDepths)
            {
                return false;
            }
            if (!validForPatterns)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adding the message on failure and removing it on success, under the same key and text,
        /// lets it appear and disappear as the area or the depth switch changes.
        /// </summary>
        private bool ValidateForDepths()
        {
            if (!IsValidForDepths())
            {
                AddValidationError(TotalCatchmentAreaInHaStrProperty, TotalCatchmentAreaInHaGreaterThanZeroValidation, false);
                return false;
            }
            RemoveValidationError(TotalCatchmentAreaInHaStrProperty, TotalCatchmentAreaInHaGreaterThanZeroValidation);
            return true;
        }

        private bool ValidateForPatterns()
        {
            if (!IsValidForPatterns())
            {
                AddValidationError(TotalCatchmentAreaInHaStrProperty, TotalCatchmentAreaMustBeBiggerThan75km, false);
                return false;
            }
            RemoveValidationError(TotalCatchmentAreaInHaStrProperty, TotalCatchmentAreaMustBeBiggerThan75km);
            return true;
        }

        /// <summary>
        /// The pattern-file child wraps the model's ArfTemporalPatternsCsv and is made visible at
        /// once, which also gives its row the full height.
        /// </summary>
        private void InitArealTemporalPatterns()
        {
            _arealTemporalPatterns = new DataFileViewModel(_services, _model.DataFiles.ArfTemporalPatternsCsv)
            {
                Caption = "ARR Areal Temporal Patterns Increments",
                FileExtension = FileSelectors.Csv.Extension,
                FileFilter = FileSelectors.Csv.Filter,
                IsVisible = true,
                WebsiteUrl = "http://data.arr-software.org/?"
            };
        }
    }
}
