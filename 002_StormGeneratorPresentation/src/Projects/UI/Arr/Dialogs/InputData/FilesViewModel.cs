/*
 * Groups the five data files an ARR project uses: the data hub text, the temporal pattern
 * increments and three design rainfall CSVs. Each is a DataFileViewModel bound to its part of
 * ProjectFiles. Two visibility rules tie them together. The very frequent and rare rainfall files
 * show only while IncludeVeryFrequentAndRareIfds is on. The temporal pattern increments file shows
 * only when ArrDataHelper reports that the data hub contents need it, a check that runs on load
 * from the model and again whenever a data hub file is chosen or removed. Load and save pass
 * straight through to every child.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData
{
    public class FilesViewModel : ViewModel
    {
        private IPresentationServices _services;
        private ProjectFiles _model;

        private DataFileViewModel _arrDataHub;
        private DataFileViewModel _arrTemporalPatternIncrements;
        private DataFileViewModel _bomIfds;
        private DataFileViewModel _bomIfdsVeryFrequent;
        private DataFileViewModel _bomIfdsRare;

        /// <summary>
        /// Read by InitBomIfdsVeryFrequent and InitBomIfdsRare to set their first visibility.
        /// </summary>
        private bool _includeVeryFrequentAndRareIfds;
        private bool _requiresTemporalPatternsCsv;
        /// <summary>
        /// Set to true by the constructor; InputDataViewModel enables its OK button from this
        /// value.
        /// </summary>
        private bool _isValid;

        public DataFileViewModel ArrDataHub
        {
            get
            {
                return _arrDataHub;
            }
            set
            {
                _arrDataHub = value;
            }
        }

        public DataFileViewModel ArrTemporalPatternIncrements
        {
            get
            {
                return _arrTemporalPatternIncrements;
            }
            set
            {
                _arrTemporalPatternIncrements = value;
            }
        }

        public DataFileViewModel BomIfds
        {
            get
            {
                return _bomIfds;
            }
            set
            {
                _bomIfds = value;
            }
        }

        public DataFileViewModel BomIfdsVeryFrequent
        {
            get
            {
                return _bomIfdsVeryFrequent;
            }
            set
            {
                _bomIfdsVeryFrequent = value;
            }
        }

        public DataFileViewModel BomIfdsRare
        {
            get
            {
                return _bomIfdsRare;
            }
            set
            {
                _bomIfdsRare = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
                RaisePropertyChanged("IsValid");
            }
        }

        public bool IncludeVeryFrequentAndRareIfds
        {
            get
            {
                return _includeVeryFrequentAndRareIfds;
            }
            set
            {
                // The setter assumes the children exist. It sets the visibility of the rare and
                // very frequent files, which also collapses or restores their row heights.
                _includeVeryFrequentAndRareIfds = value;
                RaisePropertyChanged("IncludeVeryFrequentAndRareIfds");
                _bomIfdsRare.IsVisible = _includeVeryFrequentAndRareIfds;
                _bomIfdsVeryFrequent.IsVisible = _includeVeryFrequentAndRareIfds;
            }
        }

        /// <summary>
        /// The flag is stored in its field, not through the setter, because the setter reaches into
        /// children that InitDataFiles has not yet created. It must be stored before InitDataFiles,
        /// because the last two init methods read it.
        /// </summary>
        public FilesViewModel(IPresentationServices services, ProjectFiles model, bool includeVeryFrequentAndRareIfds)
        {
            _isValid = true;
            _services = services;
            _model = model;
            _includeVeryFrequentAndRareIfds = includeVeryFrequentAndRareIfds;

            InitDataFiles();
        }

        private void InitDataFiles()
        {
            InitArrDataHub();
            InitTemporalPatternsIncrements();
            InitBomIfds();
            InitBomIfdsVeryFrequent();
            InitBomIfdsRare();
        }

        /// <summary>
        /// The handler attached at the end lets each new data hub selection decide whether the
        /// temporal pattern increments row is shown.
        /// </summary>
        private void InitArrDataHub()
        {
            _arrDataHub = new DataFileViewModel(_services, _model.ArrDataHubText)
            {
                Caption = "ARR Data Hub Text File",
                FileExtension = FileSelectors.Txt.Extension,
                FileFilter = FileSelectors.Txt.Filter,
                IsVisible = true,
                WebsiteUrl = "http://data.arr-software.org/?"
            };
            _arrDataHub.SelectedFileChanged += ArrDataHub_SelectedFileChanged;
        }

        private void InitTemporalPatternsIncrements()
        {
            // Hidden at first; LoadFromModel or a change to the data hub file decides its
            // visibility.
            _arrTemporalPatternIncrements = new DataFileViewModel(_services, _model.ArrTemporalPatternsIncrementsCsv)
            {
                Caption = "ARR Temporal Patterns Increments",
                FileExtension = FileSelectors.Csv.Extension,
                FileFilter = FileSelectors.Csv.Filter,
                IsVisible = false,
                WebsiteUrl = "http://data.arr-software.org/?"
            };
            _arrTemporalPatternIncrements.SelectedFileChanged += ArrTemporalPatternIncrements_SelectedFileChanged;
        }

        private void InitBomIfds()
        {
            // The three rainfall files share the CSV extension, filter and website. Only this one
            // is always visible; the other two follow the include flag.
            _bomIfds = new DataFileViewModel(_services, _model.BomIfds)
            {
                Caption = "BOM Design Rainfall (Frequent and Infrequent)",
                FileExtension = FileSelectors.Csv.Extension,
                FileFilter = FileSelectors.Csv.Filter,
                IsVisible = true,
                WebsiteUrl = "http://www.bom.gov.au/water/designRainfalls/revised-ifd/"
            };
            _bomIfds.SelectedFileChanged += BomIfds_SelectedFileChanged;
        }

        private void InitBomIfdsVeryFrequent()
        {
            _bomIfdsVeryFrequent = new DataFileViewModel(_services, _model.BomIfdsVeryFrequent)
            {
                Caption = "BOM Design Rainfall (Very Frequent)",
                FileExtension = FileSelectors.Csv.Extension,
                FileFilter = FileSelectors.Csv.Filter,
                IsVisible = _includeVeryFrequentAndRareIfds,
                WebsiteUrl = "http://www.bom.gov.au/water/designRainfalls/revised-ifd/"
            };
            _bomIfdsVeryFrequent.SelectedFileChanged += BomIfdsVeryFrequent_SelectedFileChanged;
        }

        private void InitBomIfdsRare()
        {
            _bomIfdsRare = new DataFileViewModel(_services, _model.BomIFdsRare)
            {
                Caption = "BOM Design Rainfall (Rare)",
                FileExtension = FileSelectors.Csv.Extension,
                FileFilter = FileSelectors.Csv.Filter,
                IsVisible = _includeVeryFrequentAndRareIfds,
                WebsiteUrl = "http://www.bom.gov.au/water/designRainfalls/revised-ifd/"
            };
            _bomIfdsRare.SelectedFileChanged += BomIfdsRare_SelectedFileChanged;
        }

        /// <summary>
        /// Runs after a data hub file is loaded or removed. The check reads the new contents, and
        /// its region output is discarded. The changed flag is set through the property here, so a
        /// notification is raised, which SetSelectedFile does not do.
        /// </summary>
        private void ArrDataHub_SelectedFileChanged(object sender, System.EventArgs e)
        {
            string region;
            ArrTemporalPatternIncrements.IsVisible = ArrDataHelper.RequiresTemporalPatternsCsv(_arrDataHub.Contents, out region);
            _arrDataHub.DataFileWasChanged = true;
        }

        private void ArrTemporalPatternIncrements_SelectedFileChanged(object sender, System.EventArgs e)
        {
        }

        private void BomIfds_SelectedFileChanged(object sender, System.EventArgs e)
        {
        }

        private void BomIfdsVeryFrequent_SelectedFileChanged(object sender, System.EventArgs e)
        {
        }

        private void BomIfdsRare_SelectedFileChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Visibility is worked out from the model's saved data hub text before the children load,
        /// so it reflects saved data and not a selection made since. The region output is
        /// discarded.
        /// </summary>
        public override void LoadFromModel()
        {
            string region;
            _requiresTemporalPatternsCsv = ArrDataHelper.RequiresTemporalPatternsCsv(_model.ArrDataHubText.Contents, out region);
            _arrTemporalPatternIncrements.IsVisible = _requiresTemporalPatternsCsv;

            _arrDataHub.LoadFromModel();
            _arrTemporalPatternIncrements.LoadFromModel();
            _bomIfds.LoadFromModel();
            _bomIfdsVeryFrequent.LoadFromModel();
            _bomIfdsRare.LoadFromModel();
        }

        /// <summary>
        /// Each child writes its own three values back to its DataFile.
        /// </summary>
        public override void SaveToModel()
        {
            _arrDataHub.SaveToModel();
            _arrTemporalPatternIncrements.SaveToModel();
            _bomIfds.SaveToModel();
            _bomIfdsVeryFrequent.SaveToModel();
            _bomIfdsRare.SaveToModel();
        }
    }
}
