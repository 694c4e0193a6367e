/*
 * Dialog that edits the pre-burst settings of an ArrProject: a number of time steps and an
 * interpolate flag. The flag is exposed twice, as InterpolateOn and InterpolateOff, so two radio
 * buttons can bind to one boolean. LoadFromModel copies both values from the project's PreBurst,
 * and OnOk writes them back before handing on to the base dialog.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs
{
    public class PreBurstConditionsViewModel : DialogViewModel
    {
        private ArrProject _model;
        private int _numberOfPreBurstTimeSteps;
        private bool _interpolate;

        public bool InterpolateOn
        {
            get
            {
                return _interpolate;
            }
            set
            {
                _interpolate = value;
                RaisePropertyChanged("InterpolateOn");
                RaisePropertyChanged("InterpolateOff"); //  this should really be property to property binding. But a quick way to toggle the other radio.
            }
        }
        /// <summary>
        /// The inverse view of the same field. For example, setting it to true stores false, and
        /// InterpolateOn then reads false; setting it to false turns interpolation on.
        /// </summary>
        public bool InterpolateOff
        {
            get
            {
                return _interpolate == false;
            }
            set
            {
                _interpolate = !value;
                RaisePropertyChanged("InterpolateOff");
                RaisePropertyChanged("InterpolateOn"); //  this should really be property to property binding. But a quick way to toggle the other radio.
            }
        }

        public PreBurstConditionsViewModel(ArrProject model)
        {
            _model = model;

            Title = "Pre-Burst Rainfall Options";
            Height = 140;
            Width = 320;
        }

        /// <summary>
        /// No range check is made, so any int, including zero or a negative number, is saved as
        /// given.
        /// </summary>
        public int NumberOfPreBurstTimeSteps
        {
            get
            {
                return _numberOfPreBurstTimeSteps;
            }
            set
            {
                _numberOfPreBurstTimeSteps = value;
                RaisePropertyChanged("NumberOfPreBurstTimeSteps");
            }
        }

        public override void OnOk()
        {
            SaveToModel();
            base.OnOk();
        }

        /// <summary>
        /// Assigns the fields directly, so bound views are not told of the loaded values.
        /// </summary>
        public override void LoadFromModel()
        {
            _numberOfPreBurstTimeSteps = _model.PreBurst.NumberOfPreBurstTimeSteps;
            _interpolate = _model.PreBurst.Interpolate;
        }

        public override void SaveToModel()
        {
            _model.PreBurst.NumberOfPreBurstTimeSteps = _numberOfPreBurstTimeSteps;
            _model.PreBurst.Interpolate = _interpolate;
        }
    }
}
