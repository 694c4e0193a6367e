/*
 * Contract for each hosted project view model: a title with change notification, save and save-as
 * with availability checks, closing, writing edits back to the model, and an integer dialog
 * result.
 */
using System;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces
{
    public interface IProjectViewModel
    {
        string Title { get; }
        string OutputFileName { get; }
        string FileName { get; }

        int DialogResult { get; }

        event EventHandler TitleChanged;

        void Save();
        bool CanSave();
        void SaveAs();
        bool CanSaveAs();
        void Close();
        void SaveToModel();
    }
}
