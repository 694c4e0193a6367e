/*
 * Holds summary text for an ARR project and notifies the view when the text is replaced; the text
 * is set from outside, and the stored model is not read here.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
  public class ProjectSummaryViewModel : ViewModel
  {
    private ArrProject _model;
    private string _summary;

    public ProjectSummaryViewModel(ArrProject model)
    {
      _model = model;
    }

    public string Summary
    {
      get
      {
        return _summary;
      }

      set
      {
        _summary = value;
        RaisePropertyChanged(nameof(Summary));
      }
    }
  }
}
