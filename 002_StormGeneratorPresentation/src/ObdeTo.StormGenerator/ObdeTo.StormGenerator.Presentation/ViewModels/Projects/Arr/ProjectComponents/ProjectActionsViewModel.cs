/*
 * Backs the project's action buttons: view XPX, view summary report, OK and Cancel. Both view
 * commands and OK first call GenerateExport. That method has the current project view model save
 * its edits, builds export data from the project and ARR input data, and runs the exporter. The
 * XPX and report text are stored on the project's data files only when the export succeeds. OK
 * then writes the project file. OK and Cancel both navigate back to the owning spatial project, or
 * to a folder project when there is none.
 */
using System.IO;
using System.Windows.Input;
using ObdeTo.StormGenerator.Business.Infrastructure;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Xpx;
using ObdeTo.StormGenerator.Business.Projects.Arr.Persistence;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
  public class ProjectActionsViewModel : ViewModel
  {
    private readonly IPresentationServices _services;
    /// <summary>
    /// Passed unchanged to ExportDataBuilder along with _location.
    /// </summary>
    private bool _requiresLocation;
    private string _location;

    public ICommand ViewSummaryReportCommand { get; }
    public ICommand ViewXpxCommand { get; }
    public ICommand OkCommand { get; }
    public ICommand CancelCommand { get; }

    public ProjectActionsViewModel(IPresentationServices services, bool requiresLocation, string location)
    {
      _services = services;
      _requiresLocation = requiresLocation;
      _location = location;
      ViewSummaryReportCommand = CreateCommand(OnViewSummaryReport, CanExecuteViewSummaryReport);
      ViewXpxCommand = CreateCommand(OnViewXpx, CanExecuteOnViewXpx);
      OkCommand = CreateCommand(OnOk, CanExecuteOk);
      CancelCommand = CreateCommand(OnCancel, CanExecuteCancel);
    }

    private bool CanExecuteCancel()
    {
      return true;
    }

    private void OnCancel()
    {
      NavigateToParentProject();
    }

    private bool CanExecuteOk()
    {
      return true;
    }

    /// <summary>
    /// The export runs before the write, so the fresh XPX and report contents are on the project
    /// when it is written.
    /// </summary>
    private void OnOk()
    {
      GenerateExport();
      var writer = new ArrProjectWriter(_services.Data.Project);
      writer.Write();
      NavigateToParentProject();
    }

    private void NavigateToParentProject()
    {
      // storm generator project can be nested within a project or be standalone
      if (_services.SpatialProjectData.Model != null)
      {
        // nested within a spatial project
        _services.ProjectController.NavigateToCurrentArrSpatialProject();
      }
      else
      {
        // it is standalone
        NavigateToFolderProject();
      }
    }

    private void NavigateToFolderProject()
    {
      var filename = _services.Data.Project.FileName;
      // For a file name such as C:\work\storm.x this gives C:\work.
      var folder = Path.GetDirectoryName(filename);
      _services.ProjectController.CreateFolderProject(folder, filename);

    }

    private void OnClose()
    {
      _services.App.Close();
    }

    private bool CanExecuteDoImport()
    {
      return true;
    }

    private ExportData GenerateExportData()
    {
      var builder = new ExportDataBuilder(_services.Data.Project, _services.Data.ArrData, _requiresLocation, _location);
      var exportData = builder.Build();
      return exportData;
    }

    private bool CanExecuteOnViewXpx()
    {
      return true;
    }

    private void OnViewXpx()
    {
      GenerateExport();
      // Shows whatever GenerateExport stored; if the export failed, the earlier contents are
      // shown.
      _services.ProcessLauncher.OpenNotepad(_services.Data.Project.DataFiles.StormGeneratorXpx.Contents, "Storm Generator XPX");
    }

    private bool CanExecuteViewSummaryReport()
    {
      return true;
    }

    private void OnViewSummaryReport()
    {
      GenerateExport();
      _services.ProcessLauncher.OpenNotepad(_services.Data.Project.DataFiles.StormGeneratorReport.Contents, "Storm Generator Summary Report");
    }

    private void GenerateExport()
    {
      // Flushes on-screen edits from the current view model into the model, so the export sees
      // them.
      _services.ProjectController.CurrentProject.SaveToModel();
      var exportData = GenerateExportData();
      var exporter = new XpxExporterJalrivel();
      // The output name comes from the project file name through FileNameHelper.
      if (exporter.Export(exportData, out var xpx, out var report, FileNameHelper.ExtractFileName(_services.Data.Project.FileName)))
      {
        _services.Data.Project.DataFiles.StormGeneratorXpx.Contents = xpx;
        // The report uses the same exportData as the XPX, so both describe one export run.
        var builder = new ReportGenerator(exportData, _services.Data.Project);
        var stormGeneratorReport = builder.WriteReport();
        _services.Data.Project.DataFiles.StormGeneratorReport.Contents = stormGeneratorReport;
      }
    }
  }
}
