/*
 * Presents one project data file, with its text contents, where it came from and how it was
 * obtained, and offers commands to load it from disk, save a copy, clear it, show it in a text
 * editor and open a website. Loading and clearing both go through SetSelectedFile, which replaces
 * source, contents and source type, marks the file changed and raises SelectedFileChanged so an
 * owner can react. LoadFromModel and SaveToModel copy contents, source and source type between
 * these fields and the DataFile model. The caption, extension, filter, website and visibility are
 * set by the owner after construction.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.InputData
{
    public class DataFileViewModel : ViewModel
    {
        /// <summary>
        /// A row height of 0 hides the file's row; 23 shows it.
        /// </summary>
        private const double RowHeight_Collapsed = 0;
        private const double RowHeight_Visible = 23;

        private readonly IPresentationServices _services;
        private DataFile _model;
        private string _name;
        private string _source;
        private DataFileSource _sourceType;
        private string _contents;
        private string _fileExtension;
        private string _fileFilter;
        private string _websiteUrl;
        private string _caption;
        private bool _isVisbile;
        private bool _dataFileChanged;
        /// <summary>
        /// Starts at the visible height while IsVisible starts false; the two agree only once
        /// IsVisible has been set.
        /// </summary>
        private double _rowHeight = RowHeight_Visible;

        public DataFileViewModel(IPresentationServices services, DataFile model)
        {
            _services = services;
            _model = model;

            // Save as, remove and view each have a can-execute check; add from file and show
            // website are always enabled.
            AddFromFileCommand = CreateCommand(OnAddFromFile);
            SaveAsCommand = CreateCommand(OnSaveAs, CanSaveAs);
            RemoveCommand = CreateCommand(OnRemove, CanRemove);
            ShowWebsiteCommand = CreateCommand(OnShowWebsite);
            ViewFileCommand = CreateCommand(OnViewFile, CanViewFile);
        }

        public ICommand AddFromFileCommand { get; }
        public ICommand SaveAsCommand { get; }
        public ICommand RemoveCommand { get; }

        public ICommand ShowWebsiteCommand { get; }

        public ICommand ViewFileCommand { get; }

        public event EventHandler SelectedFileChanged;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Computed from Contents and SourceType: empty or null contents give "-" whatever the
        /// source, and contents with any source type other than Remote or File also give "-". It
        /// has no setter, so the view is told to re-read it only by SetSelectedFile.
        /// </summary>
        public string Status
        {
            get
            {
                if (!string.IsNullOrEmpty(Contents))
                {
                    switch (SourceType)
                    {
                        case DataFileSource.Remote:
                            return "Downloaded";
                        case DataFileSource.File:
                            return "From file";
                    }
                }
                return "-";
            }
        }

        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
                RaisePropertyChanged("Source");
            }
        }

        public DataFileSource SourceType
        {
            get
            {
                return _sourceType;
            }
            set
            {
                _sourceType = value;
                RaisePropertyChanged("SourceType");
            }
        }

        public string Contents
        {
            get
            {
                return _contents;
            }
            set
            {
                _contents = value;
                RaisePropertyChanged("Contents");
            }
        }

        /// <summary>
        /// This and the next three properties raise no change notification, so the view only shows
        /// values assigned before it reads them.
        /// </summary>
        public string FileExtension
        {
            get
            {
                return _fileExtension;
            }
            set
            {
                _fileExtension = value;
            }
        }

        public string FileFilter
        {
            get
            {
                return _fileFilter;
            }
            set
            {
                _fileFilter = value;
            }
        }

        public string WebsiteUrl
        {
            get
            {
                return _websiteUrl;
            }
            set
            {
                _websiteUrl = value;
            }
        }

        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }

        public double RowHeight {
            get
            {
                return _rowHeight;
            }
            private set
            {
                _rowHeight = value;
                RaisePropertyChanged("RowHeight");
            }
        }

        public bool IsVisible {
            get
            {
                return _isVisbile;
            }
            set
            {
                _isVisbile = value;
                RaisePropertyChanged("IsVisible");
                // Keeps the row height in step: true gives 23, false gives 0.
                RowHeight = _isVisbile ? RowHeight_Visible : RowHeight_Collapsed;
            }
        }

        public bool DataFileWasChanged
        {
            get
            {
                return _dataFileChanged;
            }
            set
            {
                _dataFileChanged = value;
                RaisePropertyChanged("DataFileWasChanged");
            }
        }

        /// <summary>
        /// A cancelled dialog returns false and nothing changes. Otherwise the whole file is read
        /// as text, and any I/O exception from File.ReadAllText is not caught here.
        /// </summary>
        private void OnAddFromFile()
        {
            string source;
            if (_services.Dialog.OpenFileDialog(null, null, FileExtension, FileFilter, out source))
            {
                var contents = File.ReadAllText(source);
                SetSelectedFile(source, contents, DataFileSource.File);
            }
        }

        private void OnSaveAs()
        {
            string source;
            if (_services.Dialog.SaveFileDialog(null, null, FileExtension, FileFilter, out source))
            {
                // File.WriteAllText replaces a file that already exists at the chosen path.
                File.WriteAllText(source, Contents);
            }
        }

        private bool CanSaveAs()
        {
            return IsValidFile();
        }

        /// <summary>
        /// Clearing sets the source type to None and the contents to null, which turns off save as,
        /// remove and view.
        /// </summary>
        private void OnRemove()
        {
            SetSelectedFile(null, null, DataFileSource.None);
        }

        private bool CanRemove()
        {
            return IsValidFile();
        }

        private void OnShowWebsite()
        {
            _services.ProcessLauncher.Start(WebsiteUrl);
        }

        private bool CanViewFile()
        {
            return !string.IsNullOrEmpty(Contents);
        }

        private void OnViewFile()
        {
            _services.ProcessLauncher.OpenNotepad(Contents, Caption);
        }

        /// <summary>
        /// Needs both non-empty contents and a source type other than None.
        /// </summary>
        private bool IsValidFile()
        {
            return !string.IsNullOrEmpty(Contents) && SourceType != DataFileSource.None;
        }

        /// <summary>
        /// The changed flag is set on its field, so no notification is raised for
        /// DataFileWasChanged here. Status is raised by hand because it is computed.
        /// SelectedFileChanged is raised last, so handlers see the new values.
        /// </summary>
        public void SetSelectedFile(string source, string contents, DataFileSource sourceType)
        {
            Source = source;
            Contents = contents;
            SourceType = sourceType;
            _dataFileChanged = true;
            RaisePropertyChanged("Status");
            RaiseSelectedFileChanged("Contents");
        }

        /// <summary>
        /// Assigns the fields directly, so the view is not told of the new values.
        /// </summary>
        public override void LoadFromModel()
        {
            _contents = _model.Contents;
            _source = _model.Source;
            _sourceType = _model.SourceType;
        }

        public override void SaveToModel()
        {
            _model.Contents = _contents;
            _model.Source = _source;
            _model.SourceType = _sourceType;
        }

        public virtual void RaiseSelectedFileChanged(string propertyName)
        {
            // Raised with empty event arguments; the property name parameter is not passed on.
            SelectedFileChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
