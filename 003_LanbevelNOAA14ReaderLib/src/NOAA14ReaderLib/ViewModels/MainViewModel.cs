/*
 * Drives the main window through a CSV file selector, an output folder selector, and run, exit and
 * help commands. Choosing a CSV resets the output folder to that file's directory. OnRun validates
 * first: the CSV path must be set and the file must exist, an empty output folder is filled from
 * the CSV's directory, and the folder is created. Any failed check shows a message box and stops
 * the run. It then runs NOAAtoXPXConverter and lists the files written, or shows the exception
 * message if conversion throws.
 */
using Lanbevel.NOAA14ReaderLib.Business.Converter;
using Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure;
using Lanbevel.NOAA14ReaderLib.Presentation.Services;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace Lanbevel.NOAA14ReaderLib.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Opened through FileSelectionDialogService.ShowBrowser by the help command.
        /// </summary>
        const string HelpUrl = "https://help.vendor.example/display/xps/The+Tools+Menu#TheToolsMenu-LaunchApplicationLaunchApplication";

        FileSelectorEditBoxViewModel _csvFileSelector;
        public FileSelectorEditBoxViewModel CSVFileSelector => _csvFileSelector;

        FolderSelectorEditBoxViewModel _outputFolderSelector;
        public FolderSelectorEditBoxViewModel OutputFolderSelector => _outputFolderSelector;

        public ICommand RunCommand { get; }
        public ICommand ExitCommand { get; }
        public ICommand NavigateToHelpUrlCommand { get; }

        public MainViewModel()
        {
            _csvFileSelector = new FileSelectorEditBoxViewModel("NOAA Atlas 14 Temporal File (.csv)|*.csv|All Files (*.*)|*.*",
                FileSelectorEditBoxViewModel.FileSelectDialogType.OpenFile);
            // The handler ignores the property name, so a Filter change also resets the output
            // folder.
            _csvFileSelector.PropertyChanged += OnSelectedInputFileChanged;

            _outputFolderSelector = new FolderSelectorEditBoxViewModel();

            RunCommand = new RelayCommand(OnRun);
            ExitCommand = new RelayCommand(OnExit);
            NavigateToHelpUrlCommand = new RelayCommand(OnNavigateToHelpUrl);
        }

        private void OnNavigateToHelpUrl()
        {
            FileSelectionDialogService dlgService = new FileSelectionDialogService();
            dlgService.ShowBrowser(HelpUrl);
        }

        private void OnSelectedInputFileChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateOutputFolder();
        }

        private void UpdateOutputFolder()
        {
            // Overwrites whatever folder the user chose; a null FileName yields a null folder.
            _outputFolderSelector.FolderName =
                System.IO.Path.GetDirectoryName(_csvFileSelector.FileName);
        }

        private void SetFileName(FileSelectorEditBoxViewModel target, string baseFileName, string extension)
        {
            string newFileName = FileNameHelper.GetFileNameWithNewExtension(baseFileName, extension);
            target.FileName = newFileName;
        }

        private void OnExit()
        {
            // Ends the WPF application started by the bootstrapper.
            System.Windows.Application.Current.Shutdown();
        }

        private void OnRun()
        {
            if (!EnsureReadyToRun())
            {
                return;
            }

            try
            {
                // OutputFiles holds only the paths actually written, so the listed files may be
                // fewer than four.
                NOAAtoXPXConverter converter = new NOAAtoXPXConverter(_csvFileSelector.FileName, _outputFolderSelector.FolderName);
                converter.Convert();

                StringBuilder resultMessage = new StringBuilder();
                resultMessage.AppendLine($"Successfully converted {System.IO.Path.GetFileName(_csvFileSelector.FileName)} to XPX format.");
                resultMessage.AppendLine($"   Output Folder: {_outputFolderSelector.FolderName}");
                resultMessage.AppendLine($"   Converted Files:");
                foreach (var file in converter.OutputFiles)
                {
                    resultMessage.AppendLine($"      {file}");
                }        
                     
                System.Windows.MessageBox.Show(resultMessage.ToString(), "Converted NOAA 14 Temporal Files to XPX Format",
                    MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show($"Conversion failed. An error occurred: {ex.Message}", "Error");
            }
        }

        /// <summary>
        /// The CSV is checked before the folder default is applied, because that default is derived
        /// from the CSV path.
        /// </summary>
        private bool EnsureReadyToRun()
        {
            if (!CheckCsvFile())
            {
                return false;
            }

            SetOutputFilenamesIfEmpty();

            if (!EnsureOutputFoldersExist())
            {
                return false;
            }

            return true;
        }

        private bool CheckCsvFile()
        {
            if (string.IsNullOrEmpty(_csvFileSelector.FileName))
            {
                System.Windows.MessageBox.Show("No .csv file is selected.", "Error");
                return false;
            }

            if (!System.IO.File.Exists(_csvFileSelector.FileName))
            {
                System.Windows.MessageBox.Show($"Could not find the selected .csv file: {_csvFileSelector.FileName}", "Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a null or empty folder is replaced; a folder the user typed or picked is kept.
        /// </summary>
        private void SetOutputFilenamesIfEmpty()
        {
            if (string.IsNullOrEmpty(_outputFolderSelector.FolderName))
            {
                UpdateOutputFolder();
            }
        }

        /// <summary>
        /// Returns false when creation fails; the message box has already been shown by then.
        /// </summary>
        private bool EnsureOutputFoldersExist()
        {
            if (!EnsureFolderExists(_outputFolderSelector.FolderName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CreateDirectory succeeds when the folder already exists. Invalid, empty or null paths
        /// throw, and the exception is shown and turned into a false result.
        /// </summary>
        private bool EnsureFolderExists(string fileName)
        {
            try
            {
                System.IO.Directory.CreateDirectory(fileName);
            }
            catch (Exception exception)
            {
                System.Windows.MessageBox.Show($"Invalid File Name: {fileName}{Environment.NewLine}Exception: {exception.Message}", "Error");
                return false;
            }
            return true;
        }
    }
}
