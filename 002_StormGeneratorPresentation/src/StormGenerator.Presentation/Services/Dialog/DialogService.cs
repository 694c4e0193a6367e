/*
 * Implements dialog handling with WPF message boxes, a WinForms folder browser and Win32 file
 * dialogs, while handing view-model dialogs to a host view. Construction subscribes to
 * RequestCloseDialogMessage on the default MvvmLight messenger, so any sender of that message
 * closes the hosted dialog. Each picker returns true with the chosen path on acceptance and false
 * with an empty string otherwise.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Windows;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Views.Interfaces;


namespace ObdeTo.StormGenerator.Presentation.Services.Dialog
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Title for ShowMessageBox only; ShowYesNoMessageBox takes its own caption.
        /// </summary>
        private const string Caption = "Storm Generator";
        private IDialogHostView _hostView;

        public DialogService(IDialogHostView hostView)
        {
            _hostView = hostView;
            // The registration binds this instance to the messenger, and RequestClose then asks
            // the host view to close its dialog.
            Messenger.Default.Register<RequestCloseDialogMessage>(this, RequestClose);
        }

        public void ShowDialog(DialogViewModel viewModel, Action<bool> onNotifyDialogClosed)
        {
            // The view model loads its state from the model before the host displays it, so the
            // dialog opens with current values.
            viewModel.LoadFromModel();
            _hostView.ShowDialog(viewModel, onNotifyDialogClosed);
        }

        public void ShowMessageBox(string message)
        {            
            MessageBox.Show(message, Caption);
        }

        public bool ShowYesNoMessageBox(string caption, string message)
        {
            if (MessageBox.Show(message, caption, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                return true;
            }

            return false;
        }

        private void RequestClose(RequestCloseDialogMessage msg)
        {
            _hostView.CloseDialog();
        }

        public bool SelectFolderDialog(string initialDirectory, out string folder)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = initialDirectory;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                folder = dialog.SelectedPath;
                return true;
            }

            // Cancel gives an empty string rather than null, because the out parameter must be
            // assigned on every path.
            folder = "";
            return false;
        }

        public bool SaveFileDialog(string initialDirectory, string defaultFileName, string defaultExtension, string filter, out string fileName)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            return DoFileDialog(dlg, initialDirectory, defaultFileName, defaultExtension, filter, out fileName);
        }

        public bool OpenFileDialog(string initialDirectory, string defaultFileName, string defaultExtension, string filter, out string fileName)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            return DoFileDialog(dlg, initialDirectory, defaultFileName, defaultExtension, filter, out fileName);
        }

        private bool DoFileDialog(Microsoft.Win32.FileDialog dlg, string initialDirectory, string defaultFileName, string defaultExtension, string filter, out string fileName)
        {
            // An empty initial directory leaves the dialog at its own default location.
            if (!string.IsNullOrEmpty(initialDirectory))
            {
                dlg.InitialDirectory = initialDirectory;
            }
            dlg.FileName = defaultFileName;
            dlg.DefaultExt = defaultExtension;
            dlg.Filter = filter;

            bool? result = dlg.ShowDialog();

            // ShowDialog returns a nullable bool; only true counts as acceptance, so false and
            // null both cancel.
            if (result == true)
            {
                fileName = dlg.FileName;
                return true;
            }

            fileName = "";
            return false;
        }
    }
}
