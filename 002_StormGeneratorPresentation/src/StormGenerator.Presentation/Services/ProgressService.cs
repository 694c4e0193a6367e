/*
 * Drives a busy indicator by writing IsBusy and BusyText on a view model.
 */
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.Services.Progress
{
    public class ProgressService : IProgressService
    {
        private IShowProgressViewModel _progressViewModel;

        public ProgressService(IShowProgressViewModel progressViewModel)
        {
            _progressViewModel = progressViewModel;
            // Calling Stop here makes the indicator start hidden with empty text.
            Stop();
        }

        public void Message(string message)
        {
            _progressViewModel.BusyText = message;
        }

        public void Start(string message)
        {
            _progressViewModel.IsBusy = true;
            Message(message);
        }

        public void Stop()
        {
            _progressViewModel.IsBusy = false;
            // Stop clears the text so no message is held while idle.
            Message("");
        }
    }
}
