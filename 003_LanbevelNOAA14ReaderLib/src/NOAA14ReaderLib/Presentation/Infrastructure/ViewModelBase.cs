/*
 * Base for view models. RaisePropertyChanged defaults to the caller's member name and does nothing
 * when no handler is attached.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
