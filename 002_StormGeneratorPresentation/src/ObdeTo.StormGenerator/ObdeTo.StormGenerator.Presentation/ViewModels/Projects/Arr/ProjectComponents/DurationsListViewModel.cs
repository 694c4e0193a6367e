/*
 * Holds the checkable list of storm durations for a project, like the AEP list but without notes
 * or sorting. The constructor restores the project's saved selections, matching saved names to ARR
 * input durations by DisplayName. LoadFromArrInputData resets the list to all input durations,
 * selected, in input order. SaveToModel writes name and selection pairs back to the project.
 */
using System.Linq;
using ObdeTo.StormGenerator.Business.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
  public class DurationsListViewModel : ViewModel
  {
    private readonly IPresentationServices _services;
    private bool _hasSelectedAll;
    private SelectableDurationsViewModel _durations;

    public DurationsListViewModel(IPresentationServices services)
    {
      _services = services;
      _durations = new SelectableDurationsViewModel();
      LoadFromModel();
    }

    public bool HasSelectedAll
    {
      get { return _hasSelectedAll; }
      set
      {
        _hasSelectedAll = value;
        ApplyHasSelectedAll();
        RaisePropertyChanged(nameof(HasSelectedAll));
      }
    }

    public SelectableDurationsViewModel Durations
    {
      get { return _durations; }
      set
      {
        _durations = value;
        RaisePropertyChanged(nameof(Durations));
      }
    }

    public void LoadFromArrInputData()
    {
      _durations.Clear();
      // Set while the list is empty, so only the header is ticked; each duration is then added
      // already selected.
      HasSelectedAll = true;
      foreach (var duration in _services.Data.ArrData.Durations)
      {
        _durations.Add(new SelectableItemViewModel<Business.Projects.Arr.Models.Input.Duration>(duration.DisplayName, true, duration));
      }
    }

    public override void SaveToModel()
    {
      var durations = _services.Data.Project.Durations;
      durations.Clear();
      if (_durations.Count <= 0)
      {
        return;
      }

      foreach (var vm in _durations)
      {
        durations.Add(new SelectableName { Name = vm.DisplayName, IsSelected = vm.IsSelected });
      }
    }

    private void ApplyHasSelectedAll()
    {
      foreach (var duration in _durations)
      {
        duration.IsSelected = HasSelectedAll;
      }
    }

    public override void LoadFromModel()
    {
      // Assigned to the field so no selection is forced onto items. It turns false at the first
      // unselected saved entry.
      _hasSelectedAll = true;
      foreach (var item in _services.Data.Project.Durations)
      {
        // A saved name with no matching input duration is dropped, so the next SaveToModel no
        // longer writes it.
        var duration = _services.Data.ArrData.Durations.FirstOrDefault(x => x.DisplayName == item.Name);
        if (duration != null)
        {
          _durations.Add(new SelectableItemViewModel<Business.Projects.Arr.Models.Input.Duration>(item.Name, item.IsSelected, duration));
          if (item.IsSelected == false)
          {
            _hasSelectedAll = false;
          }
        }
      }
    }
  }
}
