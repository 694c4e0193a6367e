/*
 * What the controller changes to switch projects: the shown project and the folder new files
 * default to.
 */
namespace ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces
{
    public interface IProjectHostViewModel
    {
        IProjectViewModel CurrentProject { get; set; }
        string CurrentFolder { get; set; }
    }
}
