/*
 * Code-behind for a dialog control. Assigning ViewModel also sets it as the DataContext, so the
 * XAML bindings resolve against the given DialogViewModel.
 */
using System.Windows.Controls;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.Views.Controls {
    public partial class DialogView {

        private DialogViewModel _viewModel;

        public DialogView() {
            InitializeComponent();
        }

        public DialogViewModel ViewModel {
            get => _viewModel;
            set {
                _viewModel = value;
                DataContext = _viewModel;
            }
        }

    }
}
