/*
 * Dialog that edits the name formats for single storms and for storm ensembles, stored in a
 * CustomNameFormats model. When a format is null, LoadFromModel puts in a placeholder pattern,
 * whose first placeholder depends on requiresLocation. OnOk writes both formats back before
 * handing on to the base dialog.
 */
using ObdeTo.StormGenerator.Business;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs
{
    public class StormNameFormatViewModel : DialogViewModel
    {
        private string _itemNameFormat;
        private string _ensembleNameFormat;
        private CustomNameFormats _model;
        /// <summary>
        /// Picks which set of fallback patterns LoadFromModel uses.
        /// </summary>
        private bool _requiresLocation;

        public StormNameFormatViewModel(CustomNameFormats model, bool requiresLocation)
        {
            _model = model;
            _requiresLocation = requiresLocation;
            Title = "Storm and Ensemble Name Formats";
            Height = 440;
            Width = 460;
        }

        public string ItemNameFormat
        {
            get
            {
                return _itemNameFormat;
            }
            set
            {
                _itemNameFormat = value;
                RaisePropertyChanged("ItemNameFormat");
            }
        }

        public string EnsembleNameFormat
        {
            get
            {
                return _ensembleNameFormat;
            }
            set
            {
                _ensembleNameFormat = value;
                RaisePropertyChanged("EnsembleNameFormat");
            }
        }

        public override void OnOk()
        {
            SaveToModel();
            base.OnOk();
        }

        public override void LoadFromModel()
        {
            // The fallbacks are used only when the model value is null, since ?? leaves an empty
            // string in place. For example, with requiresLocation true and a null item format, the
            // item format becomes "{location}_{aep}_{duration}_{pattern_number}"; with it false,
            // it becomes "{region}_{aep}_{duration}_{pattern_number}".
            var itemFormatFallback = "{region}_{aep}_{duration}_{pattern_number}";
            var ensembleFormatFallback = "{region}_{aep}_{duration}";
            if (_requiresLocation)
            {
                itemFormatFallback = "{location}_{aep}_{duration}_{pattern_number}";
                ensembleFormatFallback = "{location}_{aep}_{duration}";
            }

            _itemNameFormat = _model.ItemNameFormat ?? itemFormatFallback;
            _ensembleNameFormat = _model.EnsembleNameFormat ?? ensembleFormatFallback;
        }

        /// <summary>
        /// The current values are always written, so after OK a format that was null holds its
        /// fallback text.
        /// </summary>
        public override void SaveToModel()
        {
            _model.ItemNameFormat = _itemNameFormat;
            _model.EnsembleNameFormat = _ensembleNameFormat;
        }
    }
}
