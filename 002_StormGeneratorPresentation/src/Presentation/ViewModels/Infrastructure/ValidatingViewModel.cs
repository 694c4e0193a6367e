/*
 * Implements INotifyDataErrorInfo for WPF bindings by keeping a list of messages for each property
 * name. Subclasses override Validate and record problems with AddValidationError and
 * RemoveValidationError, which raise ErrorsChanged only when a list actually changes. HasErrors is
 * true while any property has a message, warnings included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure
{
    public class ValidatingViewModel : ViewModel, INotifyDataErrorInfo
    {
        protected Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        /// <summary>
        /// Gets a value indicating whether the entity has validation errors.
        /// The properties and model have to be validated before this works correctly.
        /// </summary>
        public bool HasErrors => _errors.Count > 0;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !_errors.ContainsKey(propertyName))
                return null;

            return _errors[propertyName];
        }

        public virtual bool Validate()
        {
            return true;
        }

        public virtual void RaiseErrorsChanged(string propertyName)
        {
            // The event always carries an empty property name, whatever propertyName was passed.
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(""));
        }

        public void AddValidationError(string propertyName, string error, bool isWarning = false)
        {
            if (!_errors.ContainsKey(propertyName))
                _errors[propertyName] = new List<string>();

            if (!_errors[propertyName].Contains(error))
            {
                // Errors go to the front of the list and warnings to the back, so errors come
                // first; a duplicate message is ignored.
                if (isWarning)
                    _errors[propertyName].Add(error);
                else
                    _errors[propertyName].Insert(0, error);

                RaiseErrorsChanged(propertyName);
            }
        }

        public void RemoveValidationError(string propertyName, string error)
        {
            if (_errors.ContainsKey(propertyName) && _errors[propertyName].Contains(error))
            {
                _errors[propertyName].Remove(error);

                // An emptied list is removed from the dictionary so that HasErrors drops back to
                // false once the last message goes.
                if (_errors[propertyName].Count == 0)
                    _errors.Remove(propertyName);

                RaiseErrorsChanged(propertyName);
            }
        }
    }
}
