/*
 * Dialog for ARR input data that combines a map view model with the data files view model. The map
 * is built over the download configuration and is given the same FilesViewModel. Property changes
 * on the map are watched so that IncludeVeryFrequentAndRareIfds is copied to the files, which
 * shows or hides the rare and very frequent rows. OK is enabled from the files' IsValid, and
 * pressing it saves both children before handing on to the base dialog.
 */
using System.ComponentModel;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs
{
    public class InputDataViewModel : DialogViewModel
    {
        private readonly IPresentationServices _services;
        private FilesViewModel _dataFiles;
        private MapViewModel _map;
        private ArrProject _model;

        public FilesViewModel DataFiles
        {
            get
            {
                return _dataFiles;
            }
        }

        public MapViewModel Map
        {
            get
            {
                return _map;
            }
        }

        public InputDataViewModel(IPresentationServices services, ArrProject model)
        {
            _services = services;
            _model = model;

            // The first value of the include flag comes from the download configuration.
            _dataFiles = new FilesViewModel(_services, model.DataFiles, _model.DownloadConfig.IncludeVeryFrequentAndRareIfds);

            _map = new MapViewModel(services, _model.DownloadConfig, _dataFiles);
            _map.PropertyChanged += MapViewModelPropertyChanged;

            Title = "ARR Data";
            Height = 400;
            Width = 500;
        }

        private void MapViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only this one property name is copied across; all other map changes are ignored.
            if (e.PropertyName == "IncludeVeryFrequentAndRareIfds")
            {
                _dataFiles.IncludeVeryFrequentAndRareIfds = _map.IncludeVeryFrequentAndRareIfds;
            }
        }

        public override void OnOk()
        {
            SaveToModel();
            
            base.OnOk();
        }

        /// <summary>
        /// The map's state plays no part in whether OK can run.
        /// </summary>
        public override bool OnOkCanExecute()
        {
            return _dataFiles.IsValid;
        }

        public override void LoadFromModel()
        {
            // The map loads before the files, and the same order is used when saving.
            _map.LoadFromModel();
            _dataFiles.LoadFromModel();
        }

        public override void SaveToModel()
        {
            _map.SaveToModel();
            _dataFiles.SaveToModel();
        }
    }
}
