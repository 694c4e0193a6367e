/*
 * Backs a file path text box with a browse button. SelectFileCommand opens a save or an open
 * dialog, depending on the type chosen at construction, using the current Filter. It copies the
 * chosen path into FileName only when the dialog returns true, so a cancel keeps the previous
 * value. Setting FileName or Filter raises PropertyChanged, which MainViewModel subscribes to.
 */
using Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure;
using Lanbevel.NOAA14ReaderLib.Presentation.Services;
using System.Windows.Input;

namespace Lanbevel.NOAA14ReaderLib.ViewModels
{
    public class FileSelectorEditBoxViewModel : ViewModelBase
    {
        public enum FileSelectDialogType
        {
            OpenFile,
            SaveFile
        }

        IFileSelectionDialogService _fileSelectDialogService;

        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                RaisePropertyChanged("FileName");
            }
        }

        public ICommand SelectFileCommand { get; private set; }

        public string Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                RaisePropertyChanged("Filter");
            }
        }

        private string _fileName;
        private string _filter;
        private FileSelectDialogType _fileSelectDialogType;

        /// <summary>
        /// Uses the real FileSelectionDialogService; the other constructor accepts any
        /// implementation of the interface.
        /// </summary>
        public FileSelectorEditBoxViewModel(string filter, FileSelectDialogType dialogType)
            : this(new FileSelectionDialogService(), filter, dialogType)
        {
        }

        public FileSelectorEditBoxViewModel(IFileSelectionDialogService fileSelectDialogService, string filter, FileSelectDialogType dialogType)
        {
            _fileSelectDialogService = fileSelectDialogService;
            // Assigned to the field directly, so no PropertyChanged is raised for the initial
            // filter.
            _filter = filter;
            _fileSelectDialogType = dialogType;

            SelectFileCommand = new RelayCommand(OnSelectFile);
        }

        private void OnSelectFile()
        {
            if (ShowSelectFileDialog())
            {
                FileName = _fileSelectDialogService.SelectedFileName;
            }
        }

        /// <summary>
        /// Any type other than SaveFile falls through to the open dialog.
        /// </summary>
        private bool ShowSelectFileDialog()
        {
            if (_fileSelectDialogType == FileSelectDialogType.SaveFile)
            {
                return _fileSelectDialogService.ShowSaveAsDialog(_filter);
            }

            return _fileSelectDialogService.ShowOpenDialog(_filter);
        }
    }
}
