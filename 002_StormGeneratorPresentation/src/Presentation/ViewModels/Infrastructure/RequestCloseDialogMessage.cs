/*
 * Message sent by DialogViewModel.RequestClose, carrying the dialog and its result.
 */
namespace ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure
{
    public class RequestCloseDialogMessage
    {
        public bool DialogResult { get; set; }
        public DialogViewModel DialogViewModel { get; set; }
    }
}
