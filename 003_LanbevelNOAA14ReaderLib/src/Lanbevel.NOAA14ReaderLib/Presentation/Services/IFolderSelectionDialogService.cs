/*
 * Abstracts a folder picker, with SelectedDirectoryName holding the folder chosen in the dialog.
 */
namespace Lanbevel.NOAA14ReaderLib.Presentation.Services
{
    public interface IFolderSelectionDialogService
    {
        string SelectedDirectoryName { get; }
        bool ShowSelectFolderDialog();
    }
}
