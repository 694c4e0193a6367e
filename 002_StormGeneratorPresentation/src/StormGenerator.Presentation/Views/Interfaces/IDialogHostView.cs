/*
 * View side that shows a dialog view model, calls back with a bool when it closes, and closes it
 * on request.
 */
using System;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.Views.Interfaces
{
    public interface IDialogHostView
    {
        void ShowDialog(DialogViewModel viewModel, Action<bool> onNotifyDialogClosed);

        void CloseDialog();
    }
}
