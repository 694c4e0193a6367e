/*
 * Bundles the presentation services into one object, so a view model takes a single
 * IPresentationServices and reaches dialogs, progress, project control, data and the app through
 * it.
 */
using System;
using ObdeTo.StormGenerator.Presentation.Services.Application;
using ObdeTo.StormGenerator.Presentation.Services.Dialog;
using ObdeTo.StormGenerator.Presentation.Services.Progress;
using ObdeTo.StormGenerator.Presentation.Services.ProcessLauncher;
using ObdeTo.StormGenerator.Presentation.Services.ProjectController;
using ObdeTo.StormGenerator.Presentation.Services.ProjectData;
using ObdeTo.StormGenerator.Presentation.Services.SpatialProjectData;

namespace ObdeTo.StormGenerator.Presentation.Services
{
    /// <summary>
    /// Each property is settable and starts null until assigned; the main menu's IsProjectOpen
    /// guards against a null ProjectController.
    /// </summary>
    public class PresentationServices : IPresentationServices
    {
        public IDialogService Dialog { get; set; }
        public IProgressService Progress { get; set; }
        public IProcessLauncherService ProcessLauncher { get; set; }
        public IProjectControllerService ProjectController { get; set; }
        public IApplicationService App { get; set; }
        public IProjectDataService Data { get; set; }
        public ISpatialProjectDataService SpatialProjectData { get; set; }
    }
}
