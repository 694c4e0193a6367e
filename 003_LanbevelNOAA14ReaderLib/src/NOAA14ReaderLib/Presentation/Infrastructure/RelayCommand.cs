/*
 * ICommand adapter that runs a parameterless Action. It is always enabled, and its
 * CanExecuteChanged subscriptions are handed to WPF's CommandManager requery event.
 */
using System;
using System.Windows.Input;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure
{
    public class RelayCommand : ICommand
    {
        private Action methodToExecute;
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action methodToExecute)
        {
            this.methodToExecute = methodToExecute;
        }
        public bool CanExecute(object parameter)
        {
            return true;
        }
        public void Execute(object parameter)
        {
            // Execute ignores the command parameter. A null action is stored by the constructor
            // without a check and throws only here.
            this.methodToExecute.Invoke();
        }
    }
}
