/*
 * Bundles the presentation services into one object so controllers and view models take a single
 * dependency. ProjectControllerService reads Data, SpatialProjectData and Dialog through it and
 * passes the same bundle into the ARR, spatial and folder view models it creates.
 */
using ObdeTo.StormGenerator.Presentation.Services.Application;
using ObdeTo.StormGenerator.Presentation.Services.Dialog;
using ObdeTo.StormGenerator.Presentation.Services.ProcessLauncher;
using ObdeTo.StormGenerator.Presentation.Services.ProjectController;
using ObdeTo.StormGenerator.Presentation.Services.ProjectData;
using ObdeTo.StormGenerator.Presentation.Services.Progress;
using ObdeTo.StormGenerator.Presentation.Services.SpatialProjectData;

namespace ObdeTo.StormGenerator.Presentation.Services
{
    public interface IPresentationServices
    {
        IDialogService Dialog { get; }
        IProgressService Progress { get; }
        IProcessLauncherService ProcessLauncher { get; }
        IProjectControllerService ProjectController { get; }
        IApplicationService App { get; }
        IProjectDataService Data { get; }
        ISpatialProjectDataService SpatialProjectData { get; }
    }
}
