/*
 * Abstract base for project view models. Subclasses supply FileName and override Close, Save,
 * SaveAs and the CanSave checks, which by default do nothing or return true. UpdateTitle builds
 * Title from the protected _location and from FileName. OnTitleChanged raises TitleChanged for
 * listeners that want a signal separate from the property change.
 */
using System;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure
{
    public abstract class ProjectViewModel
        : ViewModel, IProjectViewModel
    {
        private string _title;
        private string _outputFileName;
        private int _dialogResult;

        protected string _location;

        /// <summary>
        /// Read by UpdateTitle; null or empty means the project has no file yet.
        /// </summary>
        public abstract string FileName { get; }

        /// <summary>
        /// Gets or sets the Title
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// Gets or sets the OutputFileName
        /// </summary>
        public string OutputFileName
        {
            get { return _outputFileName; }
            set
            {
                _outputFileName = value;
                RaisePropertyChanged(() => OutputFileName);
            }
        }

        /// <summary>
        /// Gets or sets the DialogResult
        /// </summary>
        public int DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                RaisePropertyChanged(() => DialogResult);
            }
        }

        public event EventHandler TitleChanged;

        public virtual void Close()
        {
        }

        public virtual void Save()
        {
        }

        public virtual void SaveAs()
        {
        }

        public virtual void OnTitleChanged()
        {
            TitleChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool CanSave()
        {
            return true;
        }

        public virtual bool CanSaveAs()
        {
            return true;
        }

        protected void UpdateTitle()
        {
            // Example: _location "Site A" and FileName "p.zip" give "Site A - [p.zip]"; with no
            // location and no file name the result is "[Not Saved]".
            string title = "";

            if (!string.IsNullOrEmpty(_location))
            {
                title = _location + " - ";
            }

            if (string.IsNullOrEmpty(FileName))
                title += "[Not Saved]";
            else
                title += "[" + FileName + "]";

            // Setting Title raises PropertyChanged but not TitleChanged; callers that need the
            // event call OnTitleChanged themselves.
            Title = title;
        }
    }
}
