/*
 * Dialog operations the view models call: hosting a dialog view model with a close callback,
 * message boxes, and folder and file pickers. Pickers return whether the user accepted and pass
 * the chosen path out.
 */
using System;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.Services.Dialog
{
    public interface IDialogService
    {
        void ShowDialog(DialogViewModel viewModel, Action<bool> onNotifyDialogClosed );
        void ShowMessageBox(string message);
        bool ShowYesNoMessageBox(string caption, string message);
        bool SelectFolderDialog(string initialDirectory, out string folder);
        bool OpenFileDialog(string initialDirectory, string defaultFileName, string defaultExtension, string filter, out string fileName);
        bool SaveFileDialog(string initialDirectory, string defaultFileName, string defaultExtension, string filter, out string fileName);
    }
}
