/*
 * Shows dialogs as overlays on the root grid and closes them in last-in, first-out order.
 * ShowDialog pushes a DialogView together with its close callback and adds the view to the grid.
 * CloseDialog pops the most recent entry, removes its view, and calls the callback with that
 * dialog view model's Result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Views.Controls;
using ObdeTo.StormGenerator.Presentation.Views.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.Views
{
    public partial class MainView : UserControl, IDialogHostView
    {
        /// <summary>
        /// The top entry is always the dialog shown most recently, which is also the last child
        /// added to the grid.
        /// </summary>
        private Stack<DialogItem> _dialogs = new Stack<DialogItem>();

        public MainView()
        {
            InitializeComponent();
        }

        public void ShowDialog(DialogViewModel viewModel, Action<bool> onNotifyDialogClosed)
        {
            // create a new dialog
            var dialog = new DialogView
            {
                ViewModel = viewModel
            };
            
            // remember the dialog so we can close it later            
            _dialogs.Push(new DialogItem
            {
                View = dialog,
                OnNotifyDialogClosed = onNotifyDialogClosed
            });

            // show the dialog
            RootGrid.Children.Add(dialog);

        }

        public void CloseDialog()
        {
            // With no dialog open this does nothing, and no callback is called.
            if (_dialogs.Count <= 0)
                return;

            var dialog = _dialogs.Pop();

            // close the dialog
            RootGrid.Children.Remove(dialog.View);

            // notify parent
            if (dialog != null)
                dialog.OnNotifyDialogClosed(dialog.View.ViewModel.Result);
        }

        /// <summary>
        /// Pairs each shown view with the callback to run when it closes.
        /// </summary>
        class DialogItem
        {
            public DialogView View { get; set; }
            public Action<bool> OnNotifyDialogClosed { get; set; }
        }        

    }
}
