/*
 * Backs a folder path text box with a browse command. OnSelectFolder sets FolderName only when the
 * picker is confirmed. Every FolderName assignment raises PropertyChanged, including the ones
 * MainViewModel makes when it derives the folder from the CSV path.
 */
using Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure;
using Lanbevel.NOAA14ReaderLib.Presentation.Services;
using System.Windows.Input;

namespace Lanbevel.NOAA14ReaderLib.ViewModels
{
    public class FolderSelectorEditBoxViewModel : ViewModelBase
    {
        private IFolderSelectionDialogService _folderSelectDialogService;

        public string FolderName
        {
            get { return _folderName; }
            set
            {
                _folderName = value;
                RaisePropertyChanged("FolderName");
            }
        }

        private string _folderName;

        public ICommand SelectFolderCommand { get; private set; }

        /// <summary>
        /// Uses the real FolderSelectionDialogService.
        /// </summary>
        public FolderSelectorEditBoxViewModel()
            : this(new FolderSelectionDialogService())
        {

        }

        /// <summary>
        /// Accepts any IFolderSelectionDialogService and wires the browse command to it.
        /// </summary>
        public FolderSelectorEditBoxViewModel(IFolderSelectionDialogService fileSelectDialogService)
        {
            _folderSelectDialogService = fileSelectDialogService;
            SelectFolderCommand = new RelayCommand(OnSelectFolder);
        }

        private void OnSelectFolder()
        {
            if (_folderSelectDialogService.ShowSelectFolderDialog())
            {
                FolderName = _folderSelectDialogService.SelectedDirectoryName;
            }
        }
    }
}
