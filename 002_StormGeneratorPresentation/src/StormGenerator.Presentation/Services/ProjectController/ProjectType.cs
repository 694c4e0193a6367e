/*
 * Tells a folder project view model which kind of project it browses: normal or spatially varying.
 */
namespace ObdeTo.StormGenerator.Presentation.Services.ProjectController
{
    public enum FolderViewMode
    {
        Normal,
        SpatiallyVarying
    }
}
