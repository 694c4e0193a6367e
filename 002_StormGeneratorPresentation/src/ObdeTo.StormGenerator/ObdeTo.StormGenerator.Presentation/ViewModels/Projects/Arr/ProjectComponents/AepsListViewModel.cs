/*
 * Holds the checkable list of AEPs for a project, plus the set of notes attached to those AEPs.
 * The constructor rebuilds the list from the project's saved AEP selections, matching them by name
 * against the ARR input data. LoadFromArrInputData instead resets the list to every input AEP, all
 * selected. SaveToModel writes the list back to the project as name and selection pairs.
 * HasSelectedAll pushes one selection state onto every item, while loading sets only the backing
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using GalaSoft.MvvmLight;
using ObdeTo.StormGenerator.Business.Infrastructure;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Presentation.Infrastructure;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
  public class AepsListViewModel : ViewModel
  {
    private readonly IPresentationServices _services;
    private SelectableAepsViewModel _aeps;
    private Visibility _aepNotesVisibility;
    private bool _hasSelectedAll;
    /// <summary>
    /// A set, so AEPs that share the same note text show it only once in AepNotes.
    /// </summary>
    private HashSet<string> _notes = new HashSet<string>();



    public AepsListViewModel(IPresentationServices services)
    {
      _services = services;
      _aeps = new SelectableAepsViewModel();
      LoadFromModel();
    }

    /// <summary>
    /// Setting this overwrites every item's IsSelected. Loading code writes _hasSelectedAll
    /// directly so it does not force selections onto the items.
    /// </summary>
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

    public SelectableAepsViewModel Aeps
    {
      get { return _aeps; }
      set
      {
        _aeps = value;
        RaisePropertyChanged(nameof(Aeps));
      }
    }

    /// <summary>
    /// Rebuilt on every read, each note followed by a line break; notes "A" and "B" give two lines.
    /// </summary>
    public string AepNotes
    {
      get
      {
        var builder = new StringBuilder();
        foreach (var note in _notes)
        {
          builder.AppendLine(note);
        }

        return builder.ToString();
      }
    }

    public Visibility AepNotesVisibility
    {
      get
      {
        return _aepNotesVisibility;
      }

      set
      {
        _aepNotesVisibility = value;
        RaisePropertyChanged(nameof(AepNotesVisibility));
      }
    }

    public void LoadFromArrInputData()
    {
      _aeps.Clear();
      _notes.Clear();
      // Raised after clearing so a bound view drops the old notes even when no new note is added.
      RaisePropertyChanged(nameof(AepNotes));
      // Set before any items are added, so it only ticks the header; each AEP is then added
      // already selected.
      HasSelectedAll = true;
      // Largest percentage first, for example 10% before 1%.
      foreach (var aep in _services.Data.ArrData.AEPs.OrderByDescending(x => x.AsPercentage))
      {
        AddAep(aep, true);
      }

      UpdateNotesVisibility();
    }

    public override void SaveToModel()
    {
      var aeps = _services.Data.Project.Aeps;
      aeps.Clear();
      // With no items, the project's AEP list is simply left empty.
      if (_aeps.Count <= 0)
      {
        return;
      }

      foreach (var vm in _aeps)
      {
        aeps.Add(new SelectableName { Name = vm.DisplayName, IsSelected = vm.IsSelected });
      }
    }

    private void ApplyHasSelectedAll()
    {
      foreach (var aep in Aeps)
      {
        aep.IsSelected = HasSelectedAll;
      }
    }

    public override void LoadFromModel()
    {
      // Starts true, and AddAep turns it false when any loaded item is unselected.
      _hasSelectedAll = true;
      foreach (var item in _services.Data.Project.Aeps)
      {
        // Saved entries whose name no longer matches an input AEP are skipped.
        var aep = _services.Data.ArrData.AEPs.FirstOrDefault(x => x.Name == item.Name);
        if (aep != null)
        {
          AddAep(aep, item.IsSelected);
        }
      }

      // The list is sorted after loading, so the saved order is not relied on.
      _aeps.SortDescending(x => x.Value.AsPercentage);
      UpdateNotesVisibility();
    }

    private void AddNote(string note)
    {
      if (_notes.Contains(note) == false)
      {
        _notes.Add(note);
        RaisePropertyChanged(nameof(AepNotes));
      }
    }

    private void AddAep(Aep aep, bool isSelected)
    {
      _aeps.Add(new SelectableItemViewModel<Aep>(aep.Name, isSelected, aep));
      AddNote(aep.Notes);
      if (isSelected == false)
      {
        _hasSelectedAll = false;
      }
    }

    private void UpdateNotesVisibility()
    {
      // Collapsed when there are no notes, so an empty notes area is hidden.
      AepNotesVisibility = _notes.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }
  }
}
