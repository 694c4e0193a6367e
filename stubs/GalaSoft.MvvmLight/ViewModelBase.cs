// Stand-in for GalaSoft.MvvmLight.ViewModelBase (MvvmLight, not served by any registry): property change
// notification by name or by property expression, as 002's view-models call it.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace GalaSoft.MvvmLight
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Unlike MvvmLight, debug builds here raise the event without first checking that the
            // name is a property of the class.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var member = (MemberExpression)propertyExpression.Body;
            RaisePropertyChanged(member.Member.Name);
        }
    }
}
