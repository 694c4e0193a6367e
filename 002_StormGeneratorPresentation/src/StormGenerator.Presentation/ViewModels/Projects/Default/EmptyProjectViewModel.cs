/*
 * Stands in as a project when none is open. Its title is empty, it has no file name, and it
 * reports that neither Save nor Save As is available.
 */
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Default {
    public class EmptyProjectViewModel : ProjectViewModel {

        public EmptyProjectViewModel() {
            Title = "";
        }

        public override string FileName => null;

        public override bool CanSave() {
            return false;
        }

        public override bool CanSaveAs() {
            return false;
        }
    }
}
