/*
 * Busy flag and message that ProgressService writes for the view to display.
 */
namespace ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces
{
    public interface IShowProgressViewModel
    {
        string BusyText { get; set; }
        bool IsBusy { get; set; }
    }
}
