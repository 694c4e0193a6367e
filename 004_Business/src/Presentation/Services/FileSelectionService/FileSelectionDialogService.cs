/*
 * Wraps the open and save file dialogs and process launching behind IFileSelectionDialogService.
 * Both dialog methods reset SelectedFileName to null first, so after a cancelled dialog it never
 * holds an earlier choice.
 */
using Microsoft.Win32;

namespace Lanbevel.EpaSwmmReaderLib.Presentation.Services.FileSelectionService
{
    public class FileSelectionDialogService : IFileSelectionDialogService
    {
        public string SelectedFileName { get; private set; }

        public bool ShowOpenDialog(string filter)
        {
            var dlg = new OpenFileDialog
            {
                Filter = filter
            };

            return ShowDialog(dlg);
        }

        public bool ShowSaveAsDialog(string filter)
        {
            var dlg = new SaveFileDialog
            {
                Filter = filter
            };

            return ShowDialog(dlg);
        }

        public void ShowTextEditor(string fileName)
        {
            // The path is quoted so a name with spaces reaches the editor as one argument.
            System.Diagnostics.Process.Start("notepad.exe", "\"" + fileName + "\"");
        }

        public void ShowBrowser(string url)
        {
            System.Diagnostics.Process.Start(url);
        }

        private bool ShowDialog(FileDialog dlg)
        {
            SelectedFileName = null;

            // Show file dialog box
            var result = dlg.ShowDialog();

            // Process file dialog box results
            if (result == true)
            {
                SelectedFileName = dlg.FileName;
                return true;
            }

            return false;
        }
    }
}
