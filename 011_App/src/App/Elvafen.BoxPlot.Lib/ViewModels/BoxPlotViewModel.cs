/*
 * Loads chart statistics from a CSV file and exposes, for a bound view, only the rows that belong
 * to one selected AEP value. Setting CsvFileName calls LoadData, which replaces ChartData. The
 * ChartData setter picks the first AEP, and the SelectedAep setter filters Items into
 * CurrentDataItems and CurrentEnsembleNames. The save and open commands only forward to View,
 * which is assigned from outside; while View is null they do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Elvafen.BoxPlot.Lib.ARR;
using Elvafen.BoxPlot.Lib.Infrastructure;
using Elvafen.BoxPlot.Lib.Model;
using Elvafen.BoxPlot.Lib.Views;

namespace Elvafen.BoxPlot.Lib.ViewModels
{
    public class BoxPlotViewModel : ViewModelBase
    {
        public IBoxPlotView View { get; set; }

        private string _selectedAep;
        private List<ChartDataItem> _currentDataItems;
        public List<string> _currentEnsembleNames;
        private ChartDetails _chartData;
        private readonly ChartSettings _settings;
        private string _csvFileName;
        private StatDisplayTypes _currentStatDisplayType;

        public ChartDetails ChartData
        {
            get { return _chartData; }
            set
            {
                _chartData = value;
                RaisePropertyChanged(nameof(ChartData));
                if (_chartData != null
                    && _chartData.Aeps != null)
                {
                    // When Aeps is null, SelectedAep keeps its old value and is not reapplied
                    // here; LoadData refilters afterwards.
                    SelectedAep = _chartData.Aeps.FirstOrDefault();
                }
                
            }
        }

        public string SelectedAep
        {
            get { return _selectedAep; }
            set
            {
                // The field is stored before filtering because UpdateCurrentDataItems reads
                // SelectedAep. ChartTitle is raised as well because it is derived from it.
                _selectedAep = value;
                UpdateCurrentDataItems();
                RaisePropertyChanged(nameof(SelectedAep));
                RaisePropertyChanged(nameof(ChartTitle));
            }
        }        

        public List<ChartDataItem> CurrentDataItems
        {
            get { return _currentDataItems; }
            set
            {
                _currentDataItems = value;
                RaisePropertyChanged(nameof(CurrentDataItems));
            }
        }

        public List<string> CurrentEnsembleNames
        {
            get { return _currentEnsembleNames; }
            set
            {
                _currentEnsembleNames = value;
                RaisePropertyChanged(nameof(CurrentEnsembleNames));
            }
        }

        public string ChartTitle
        {
            // Computed on each read with no backing field; for SelectedAep "A" the title ends with
            // "AEP = A".
            get { return $"Comparison of Storm Ensembles of different durations for AEP = {SelectedAep}"; }
        }

        public ICommand SaveAsCommand { get; }

        public ICommand OpenCsvCommand { get; }

        public ChartSettings Settings { get { return _settings; } }

        public string CsvFileName
        {
            get { return _csvFileName; }
            set
            {
                _csvFileName = value;
                RaisePropertyChanged(nameof(CsvFileName));
                // There is no equality check, so assigning the same name again reloads the file.
                LoadData();
            }
        }

        public StatDisplayTypes CurrentStatDisplayType
        {
            get { return _currentStatDisplayType; }
            set
            {
                _currentStatDisplayType = value;
                RaisePropertyChanged(nameof(CurrentStatDisplayType));
            }
        }

        public BoxPlotViewModel(ChartSettings settings, string csvFileName)
        {
            _settings = settings;
            // Assigned through the property so that the file is loaded during construction, before
            // the commands are created.
            CsvFileName = csvFileName;       
            SaveAsCommand = new RelayCommand(OnSaveAs);
            OpenCsvCommand = new RelayCommand(OnOpenCsv);
        }

        public void LoadData()
        {
            var loader = new CsvStatsLoader();
            ChartDetails details =  loader.Load(_csvFileName);
            ChartData = details;  
            // Refilters even when the ChartData setter left SelectedAep unchanged, so the lists
            // match the newly loaded items.
            UpdateCurrentDataItems();          
        }

        public void ClearData()
        {            
            // ChartData is replaced first so that setting SelectedAep to an empty string filters
            // the new ChartData. Both lists are then set to empty lists explicitly.
            ChartData = new ChartDetails();
            SelectedAep = "";            
            CurrentDataItems = new List<ChartDataItem>();
            CurrentEnsembleNames = new List<string>();
        }

        private void OnOpenCsv()
        {
            View?.OpenCsv();
        }

        private void OnSaveAs()
        {
            View?.SaveAs();
        }
        

        private void UpdateCurrentDataItems()
        {
            // AEP values are matched by exact string equality. CurrentEnsembleNames is set before
            // CurrentDataItems, so its change notification fires first.
            var list = ChartData.Items.Where(item => item.AEP == SelectedAep).ToList();
            CurrentEnsembleNames = list.Select(i => i.EnsembleName).Distinct().ToList();
            CurrentDataItems = list;
        }


    }
}
