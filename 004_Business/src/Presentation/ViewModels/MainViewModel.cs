/*
 * Drives the main window with three file selectors for the input .inp, the output .xpx and the
 * summary report .out, plus run, exit and help commands. Changing the input path rewrites both
 * output paths from it with new extensions, overwriting whatever they held. Run validates in a
 * fixed order: it checks the input, fills empty outputs, creates their folders and checks their
 * extensions. It then converts and shows the line count or the error in a message box.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Lanbevel.EpaSwmmReaderLib.Business;
using Lanbevel.EpaSwmmReaderLib.Business.Converter;
using Lanbevel.EpaSwmmReaderLib.Presentation.Infrastructure;
using Lanbevel.EpaSwmmReaderLib.Presentation.Services.FileSelectionService;

namespace Lanbevel.EpaSwmmReaderLib.Presentation.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private const string HelpUrl = "https://help.vendor.example/display/xps/The+Tools+Menu#TheToolsMenu-LaunchApplicationLaunchApplication";

        private FileSelectorEditBoxViewModel _inpFileSelector;
        private FileSelectorEditBoxViewModel _xpxFileSelector;
        private FileSelectorEditBoxViewModel _summaryReportFileSelector;

        public FileSelectorEditBoxViewModel InpFileSelector { get { return _inpFileSelector; } }
        public FileSelectorEditBoxViewModel XpxFileSelector { get { return _xpxFileSelector; } }
        public FileSelectorEditBoxViewModel SummaryReportFileSelector { get { return _summaryReportFileSelector; } }

        public ICommand RunCommand { get; }
        public ICommand ExitCommand { get; }
        public ICommand NavigateToHelpUrlCommand { get; }

        public MainViewModel()
        {
            _inpFileSelector = new FileSelectorEditBoxViewModel(
                "EPA-SWMM INP File (.inp)|*.inp|All Files (*.*)|*.*",
                FileSelectorEditBoxViewModel.FileSelectDialogType.OpenFile
                );

            // When the input file changes update the existing output file selections.
            _inpFileSelector.PropertyChanged += OnSelectedInputFileChanged;

            _xpxFileSelector = new FileSelectorEditBoxViewModel(
                "XPX File (.xpx)|*.xpx|All Files (*.*)|*.*",
                FileSelectorEditBoxViewModel.FileSelectDialogType.SaveFile
                );

            _summaryReportFileSelector = new FileSelectorEditBoxViewModel(
                "Summary Report File (.out)|*.out|All Files(*.*) | *.* ",
                FileSelectorEditBoxViewModel.FileSelectDialogType.SaveFile
                );

            RunCommand = new RelayCommand(OnRun);
            ExitCommand = new RelayCommand(OnExit);
            NavigateToHelpUrlCommand = new RelayCommand(OnNavigateToHelpUrl);
        }

        private void OnNavigateToHelpUrl()
        {
            // A new service is created just to launch the browser; the selectors' services are not
            // reused.
            var service = new FileSelectionDialogService();
            service.ShowBrowser(HelpUrl);
        }

        /// <summary>
        /// The handler ignores which property changed, so a Filter change on the input selector
        /// also rewrites both output names.
        /// </summary>
        private void OnSelectedInputFileChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateXpxFilename();
            UpdateOutputFilename();
        }

        private void UpdateXpxFilename()
        {
            SetFileName(_xpxFileSelector, _inpFileSelector.FileName, "xpx");
        }

        private void UpdateOutputFilename()
        {
            SetFileName(_summaryReportFileSelector, _inpFileSelector.FileName, "out");
        }

        private void SetFileName(FileSelectorEditBoxViewModel target, string baseFileName, string extension)
        {
            // ChangeExtension returns null for a null base name, so clearing the input path clears
            // both outputs too.
            var xpxFileName = FileNameHelper.GetFileNameWithNewExtension(baseFileName, extension);
            target.FileName = xpxFileName;
        }

        private void OnExit()
        {
            Application.Current.Shutdown();
        }

        private void OnRun()
        {
            // EnsureReadyToRun shows its own message on each failure, so returning here without
            // one is enough.
            if (!EnsureReadyToRun())
            {
                return;
            }

            try
            {
                var converter = new EpaSwmmInpToXpxConverter(
                    _inpFileSelector.FileName, _xpxFileSelector.FileName, _summaryReportFileSelector.FileName
                    );


                // Convert writes both output files and returns the parsed model, whose Stats
                // supplies the line count shown below.
                var data = converter.Convert();

                MessageBox.Show(
                    string.Format(
                        "Conversion complete.{0}Read {1} lines from {2}",
                        Environment.NewLine,
                        data.Stats.LinesRead,
                        _inpFileSelector.FileName
                    ),
                    "Converted .inp to .xpx"
                    );
            }
            catch (Exception ex)
            {
                // Any exception from reading, parsing or writing ends up here instead of reaching
                // the UI dispatcher.
                MessageBox.Show("Conversion failed. An error occurred: " + ex.Message, "Error");
            }
        }

        private bool EnsureReadyToRun()
        {
            if (!CheckInpFile())
            {
                return false;
            }

            // This must come after the input check, because the defaults come from the input path.
            // It must also come before the folder and extension checks, which read these names.
            SetOutputFilenamesIfEmpty();

            if (!EnsureOutputFoldersExist())
            {
                return false;
            }

            if (!CheckOutFile())
            {
                return false;
            }
            if (!CheckXpxFile())
            {
                return false;
            }
            return true;
        }

        private bool CheckXpxFile()
        {
            // The name is set by this point, either typed by the user or derived earlier; the
            // lowercase comparison lets 'Model.XPX' pass.
            if (!_xpxFileSelector.FileName.ToLower().EndsWith(".xpx"))
            {
                MessageBox.Show("The XPX Output File must have a .xpx file extension.", "Error");
                return false;
            }
            return true;
        }

        private bool CheckOutFile()
        {
            if (!_summaryReportFileSelector.FileName.ToLower().EndsWith(".out"))
            {
                MessageBox.Show("The Summary Report Output File must have a .out file extension.", "Error");
                return false;
            }
            return true;
        }

        private bool CheckInpFile()
        {
            if (string.IsNullOrEmpty(_inpFileSelector.FileName))
            {
                // An empty name is handled before the existence check, so the user gets a
                // different message from a missing file.
                MessageBox.Show("No .inp file is selected.", "Error");
                return false;
            }
            if (!System.IO.File.Exists(_inpFileSelector.FileName))
            {
                MessageBox.Show("Could not find the selected .inp file: " + _inpFileSelector.FileName, "Error");
                return false;
            }
            return true;
        }

        private void SetOutputFilenamesIfEmpty()
        {
            // Only empty names are filled, so an output path the user chose is kept.
            if (string.IsNullOrEmpty(_xpxFileSelector.FileName))
            {
                UpdateXpxFilename();
            }
            if (string.IsNullOrEmpty(_summaryReportFileSelector.FileName))
            {
                UpdateOutputFilename();
            }
        }

        private bool EnsureOutputFoldersExist()
        {
            if (!EnsureFolderExists(_xpxFileSelector.FileName))
            {
                return false;
            }
            if (!EnsureFolderExists(_summaryReportFileSelector.FileName))
            {
                return false;
            }
            return true;
        }

        private bool EnsureFolderExists(string fileName)
        {
            try
            {
                // CreateDirectory does nothing for an existing folder and creates any missing
                // parents. A bare file name with no folder gives an empty directory string, which
                // throws and is reported as an invalid name.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
            }
            catch (Exception e)
            {
                MessageBox.Show("Invalid File Name: " + fileName + Environment.NewLine + "Exception: " + e.Message, "Error");
                return false;
            }
            return true;
        }
    }
}
