using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure
{
    /// <summary>
    /// Common base over MVVM Light's ViewModelBase. CreateCommand wraps RelayCommand so subclasses
    /// expose their commands as ICommand.
    /// </summary>
    public class ViewModel : ViewModelBase
    {
        /// <summary>
        /// The bound control is enabled only while canExecute returns true. The WPF RelayCommand
        /// re-queries it through CommandManager.
        /// </summary>
        protected ICommand CreateCommand(System.Action execute, System.Func<bool> canExecute)
        {
            return new RelayCommand(execute, canExecute);
        }

        protected ICommand CreateCommand(System.Action execute)
        {
            return new RelayCommand(execute);
        }

        /// <summary>
        /// Maps the ViewModel to the Model (Classes, which contains the functional data itself. 
        /// The SaveToModel-Method is making sure to have the final data updated, even if the view stays open without being closed.
        /// This makes the ViewHandling much easier. (You have the control, what will be saved when and what not)
        /// Virtual as I see no point in demanding a definition if it is not needed for a certain viewModel
        /// </summary>
        public virtual void SaveToModel()
        {

        }

        /// <summary>
        /// Maps the Model (Classes, which contains the functional data itself) to the ViewModel.
        /// Virtual as I see no point in demanding a definition if it is not needed for a certain viewModel
        /// </summary>
        public virtual void LoadFromModel()
        {

        }
    }
}
