/*
 * Shows a folder picker by using the common open-file dialog with IsFolderPicker set.
 * SelectedDirectoryName is cleared before the dialog opens, so it stays null unless the user
 * confirms with OK, in which case the method returns true.
 */
using Microsoft.WindowsAPICodePack.Dialogs;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Services
{
    class FolderSelectionDialogService : IFolderSelectionDialogService
    {
        public string SelectedDirectoryName { get; private set; }

        /// <summary>
        /// Trick to show search folders dialog
        /// </summary>
        public bool ShowSelectFolderDialog()
        {
            SelectedDirectoryName = null;
            CommonOpenFileDialog dialog = new CommonOpenFileDialog("Select Folder");
            dialog.IsFolderPicker = true;

            if (dialog.ShowDialog() != CommonFileDialogResult.Ok)
            {
                return false;
            }

            SelectedDirectoryName = dialog.FileName;
            return true;
        }
    }
}
