/*
 * Lets the user pick a latitude and longitude and download ARR data files for that point into the
 * shared FilesViewModel. The download command is enabled only for coordinates inside a fixed box
 * and runs under the progress service. When the downloader reports success, the result fills the
 * hub, IFD, very-frequent, rare and temporal-pattern file slots. DataDownloaded is raised whenever
 * the download returns without throwing. Coordinates and the very-frequent/rare flag move to and
 * from the DownloadConfig model only through LoadFromModel and SaveToModel. Two further commands
 * open fixed web pages through the process launcher.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ObdeTo.StormGenerator.Business.Projects.Arr.Downloader;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData
{
    public class MapViewModel : ViewModel
    {
        private readonly IPresentationServices _services;

        private DownloadConfig _model;
        private FilesViewModel _dataFiles;

        /// <summary>
        /// Null until a coordinate is entered; the setters store it rounded to three decimal
        /// places.
        /// </summary>
        private decimal? _latitude;
        private decimal? _longitude;
        private bool _includeVeryFrequentAndRareIfds;

        public ICommand DownloadSelectedLocationCommand { get; }
        public ICommand ShowBomConditionsOfUseCommand { get; }
        public ICommand ShowBomCoordinatesCaveatCommand { get; }

        public event EventHandler DataDownloaded;

        public MapViewModel(
            IPresentationServices services,
            DownloadConfig model,
            FilesViewModel dataFiles)
        {
            _services = services;
            _model = model;
            _dataFiles = dataFiles;

            DownloadSelectedLocationCommand = CreateCommand(
                OnDownloadSelectedLocation,
                CanExecuteDownloadSelectedLocation);

            ShowBomConditionsOfUseCommand = CreateCommand(OnShowBomConditionsOfUse);
            ShowBomCoordinatesCaveatCommand = CreateCommand(OnShowBomCoordinatesCaveat);

        }

        public decimal? Longitude
        {
            get { return _longitude; }
            set
            {
                SetFor3DecimalPlaces(value, ref _longitude);
                RaisePropertyChanged(() => Longitude);
            }
        }

        public decimal? Latitude
        {
            get { return _latitude; }
            set
            {
                SetFor3DecimalPlaces(value, ref _latitude);
                RaisePropertyChanged(() => Latitude);
            }
        }

        public bool IncludeVeryFrequentAndRareIfds
        {
            get { return _includeVeryFrequentAndRareIfds; }
            set
            {
                _includeVeryFrequentAndRareIfds = value;
                RaisePropertyChanged(() => IncludeVeryFrequentAndRareIfds);
            }
        }

        protected virtual void OnDataDownloaded(EventArgs e)
        {
            EventHandler handler = DataDownloaded;
            handler?.Invoke(this, e);
        }

        private void SetFor3DecimalPlaces(decimal? source, ref decimal? target)
        {
            // Example: 151.20749 becomes 151.207, and 151.2085 becomes 151.208 because decimal
            // Math.Round rounds halves to even by default.
            if (source != null)
                target = Math.Round(source.Value, 3);
            else target = null;
        }

        private bool CanExecuteDownloadSelectedLocation()
        {
            if (_longitude is null || _latitude is null)
                return false;

            // Bounds are inclusive, longitude 110 to 155 and latitude -44 to -9, so (151.207,
            // -33.868) passes while any positive latitude fails.
            return _longitude >= 110m && _longitude <= 155m
                   && _latitude <= -9m && _latitude >= -44m;
        }

        /// <summary>
        /// Nothing awaits this async void method, so download exceptions must be caught here; on
        /// error the progress shows the message and stops, and DataDownloaded is not raised.
        /// </summary>
        private async void OnDownloadSelectedLocation()
        {
            _services.Progress.Start("Downloading ARR Data Files");
            try
            {
                await DownloadForSelectedLocation(DownloadCompleted);
            }
            catch (Exception ex)
            {
                _services.Progress.Message("Error downloading for selecting location: " + ex.Message);
                _services.Progress.Stop();
            }
        }

        private void DownloadCompleted()
        {
            _services.Progress.Stop();

            OnDataDownloaded(new EventArgs());
        }

        public async Task<bool> DownloadForSelectedLocation(Action downloadCompleted)
        {
            // Missing coordinates still call downloadCompleted, so the progress stops and
            // DataDownloaded fires even though nothing was fetched.
            if (_longitude == null || _latitude == null)
            {
                downloadCompleted();
                return false;
            }

            _services.Progress.Message("Downloading ARR Data");
            var downloader = new ArrDownloader((decimal)_longitude, (decimal)_latitude, _includeVeryFrequentAndRareIfds);
            // A false result skips the file updates, yet downloadCompleted still runs and true is
            // returned, so the return value tells only whether coordinates were present.
            if (await downloader.DownloadAsync())
            {
                AddDownloadedFile(_dataFiles.ArrDataHub, downloader.ArrDataHub);
                // Only the hub file is marked changed here; the other slots rely on
                // SetSelectedFile alone.
                _dataFiles.ArrDataHub.DataFileWasChanged = true;
                AddDownloadedFile(_dataFiles.BomIfds, downloader.BomIfds);
                AddDownloadedFile(_dataFiles.BomIfdsVeryFrequent, downloader.BomIfdsVeryFrequent);
                AddDownloadedFile(_dataFiles.BomIfdsRare, downloader.BomIfdsRare);
                AddDownloadedFile(_dataFiles.ArrTemporalPatternIncrements, downloader.ArrTemporalPatterns);
            }
            downloadCompleted();
            return true;
        }

        private void AddDownloadedFile(DataFileViewModel file, DownloadItem downloadedItem)
        {
            // A null item leaves that slot's current selection untouched.
            if (downloadedItem != null)
                file.SetSelectedFile(downloadedItem.Url, downloadedItem.Contents, DataFileSource.Remote);
        }

        public override void LoadFromModel()
        {
            // Fields are set directly, so no PropertyChanged is raised and the model values are
            // not re-rounded.
            _latitude = _model.Latitude;
            _longitude = _model.Longitude;
            _includeVeryFrequentAndRareIfds = _model.IncludeVeryFrequentAndRareIfds;
        }

        public override void SaveToModel()
        {
            _model.Latitude = Latitude;
            _model.Longitude = Longitude;
            _model.IncludeVeryFrequentAndRareIfds = IncludeVeryFrequentAndRareIfds;
        }

        private void OnShowBomConditionsOfUse()
        {
            _services.ProcessLauncher.Start("http://www.bom.gov.au/other/disclaimer.shtml");
        }

        private void OnShowBomCoordinatesCaveat()
        {
            _services.ProcessLauncher.Start("http://www.bom.gov.au/water/designRainfalls/revised-ifd/?content=caveat");
        }
    }
}
