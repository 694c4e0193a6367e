/*
 * Backs one file-path box with a browse command and an edit command. Browse shows an open or save
 * dialog, as chosen by the dialog type fixed at construction. Only when that dialog is accepted is
 * the chosen path copied into FileName, which raises a change notification. Edit opens the current
 * path in a text editor, but only if that file exists.
 */
using System.Windows.Input;
using Lanbevel.EpaSwmmReaderLib.Presentation.Infrastructure;
using Lanbevel.EpaSwmmReaderLib.Presentation.Services.FileSelectionService;

namespace Lanbevel.EpaSwmmReaderLib.Presentation.ViewModels
{
    public class FileSelectorEditBoxViewModel : ViewModelBase
    {
        public enum FileSelectDialogType
        {
            OpenFile,
            SaveFile
        }

        private IFileSelectionDialogService _fileSelectDialogService;
        private string _fileName;
        private string _filter;
        private FileSelectDialogType _fileSelectDialogType;

        // Note: Initial value of the filename comes from the 
        // Calling ViewModel.
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
                // Setting FileName notifies even when the value has not changed, and MainViewModel
                // listens for this event to derive its output names.
                this.RaisePropertyChanged("FileName");
            }
        }

        public ICommand SelectFileCommand { get; private set; }
        public ICommand EditFileCommand { get; private set; }

        public string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
                this.RaisePropertyChanged("Filter");
            }
        }

        /// <summary>
        /// Uses the real dialog service; the other constructor accepts any implementation of the
        /// service interface.
        /// </summary>
        public FileSelectorEditBoxViewModel(
            string filter, FileSelectDialogType dialogType)
            : this(new FileSelectionDialogService(), filter, dialogType)
        {
        }

        public FileSelectorEditBoxViewModel(
            IFileSelectionDialogService fileSelectDialogService,
            string filter,
            FileSelectDialogType dialogType)
        {
            _fileSelectDialogService = fileSelectDialogService;
            // Fields are set directly, so construction raises no change notification.
            _filter = filter;
            _fileSelectDialogType = dialogType;

            this.SelectFileCommand = new RelayCommand(OnSelectFile);
            this.EditFileCommand = new RelayCommand(OnEditFile);
        }

        private void OnEditFile()
        {
            // File.Exists is false for a null or empty path, so nothing opens before a file is
            // chosen.
            if (!System.IO.File.Exists(this.FileName))
            {
                return;
            }

            _fileSelectDialogService.ShowTextEditor(this.FileName);
        }

        private void OnSelectFile()
        {
            var ok = ShowSelectFileDialog();

            if (ok)
            {
                this.FileName = _fileSelectDialogService.SelectedFileName;
            }
        }

        private bool ShowSelectFileDialog()
        {
            // Any type other than SaveFile, including OpenFile, shows the open dialog.
            if (_fileSelectDialogType == FileSelectDialogType.SaveFile)
            {
                return _fileSelectDialogService.ShowSaveAsDialog(_filter);
            }

            return _fileSelectDialogService.ShowOpenDialog(_filter);
        }
    }
}
