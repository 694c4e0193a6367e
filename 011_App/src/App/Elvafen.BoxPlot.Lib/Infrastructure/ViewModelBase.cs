/*
 * Base class for view models that raises PropertyChanged; CallerMemberName supplies the calling
 * member's name when no argument is passed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Elvafen.BoxPlot.Lib.Infrastructure
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ViewModelBase()
        { }
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
