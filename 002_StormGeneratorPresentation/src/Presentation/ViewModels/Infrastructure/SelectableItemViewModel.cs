/*
 * Wraps a value of any type with a display name and a selection flag, so lists can show checkable
 * items. The constructor writes the fields directly, so no change notification fires for the
 * initial values. Later changes made through the properties do notify bindings.
 */
namespace ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure
{
    public class SelectableItemViewModel<T>: ViewModel
    {
        private bool _isSelected;
        private T _value;
        private string _displayName;

        public SelectableItemViewModel(string displayName, bool isSelected, T value)
        {
            _displayName = displayName;
            _isSelected = isSelected;
            _value = value;
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                RaisePropertyChanged(() => DisplayName);
            }
        }
    }
}
