/*
 * Dialog and launch operations used by file-selector view models; SelectedFileName reflects the
 * last dialog shown.
 */
namespace Lanbevel.NOAA14ReaderLib.Presentation.Services
{
    public interface IFileSelectionDialogService
    {
        string SelectedFileName { get; }

        bool ShowOpenDialog(string filter);

        bool ShowSaveAsDialog(string filter);

        void ShowTextEditor(string fileName);

        void ShowBrowser(string url);
    }
}
