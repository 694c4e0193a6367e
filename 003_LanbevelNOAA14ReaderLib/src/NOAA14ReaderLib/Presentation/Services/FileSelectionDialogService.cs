/*
 * Wraps the Win32 open and save file dialogs and process launching behind
 * IFileSelectionDialogService. Each dialog call clears SelectedFileName first, so after a cancel
 * it is null and the call returns false; on OK it holds the chosen path. ShowTextEditor opens a
 * file in Notepad, and ShowBrowser passes a URL to Process.Start.
 */
using Microsoft.Win32;
using System.Diagnostics;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Services
{
    public class FileSelectionDialogService : IFileSelectionDialogService
    {
        public string SelectedFileName { get; private set; }

        public bool ShowOpenDialog(string filter)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = filter;
            return ShowDialog(dlg);
        }

        public bool ShowSaveAsDialog(string filter)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = filter;
            return ShowDialog(dlg);
        }

        public void ShowTextEditor(string fileName)
        {
            Process.Start("notepad.exe", fileName);
        }

        public void ShowBrowser(string url)
        {
            Process.Start(url);
        }

        private bool ShowDialog(FileDialog dlg)
        {
            SelectedFileName = null;
            if (dlg.ShowDialog() == true)
            {
                SelectedFileName = dlg.FileName;
                return true;
            }
            return false;
        }
    }
}
