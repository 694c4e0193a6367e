// Stand-in for GalaSoft.MvvmLight.CommandWpf.RelayCommand (MvvmLight, not served by any registry): an ICommand
// over an action and an optional can-execute test; WPF re-queries it through CommandManager, and
// RaiseCanExecuteChanged asks for that at once.
using System;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.CommandWpf
{
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
