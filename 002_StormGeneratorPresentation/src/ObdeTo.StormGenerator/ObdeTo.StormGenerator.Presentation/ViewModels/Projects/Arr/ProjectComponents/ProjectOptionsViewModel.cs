/*
 * Backs the project options panel. It owns one dialog view model per option group, all over the
 * same ArrProject, and commands open each dialog through the dialog service. The checkbox
 * properties read and write IsSelected on the model's name format, ARF and pre-burst sections, so
 * the model is the only store of those states. When a dialog closes with a positive result its
 * checkbox is ticked. Closing the input data or ARF dialog this way also raises DataFilesChanged.
 * The base multiplier is edited as text and parsed into the model.
 */
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;
using ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
  public class ProjectOptionsViewModel : ViewModel
  {
    private readonly IPresentationServices _services;
    private ArrProject _model;
    private InputDataViewModel _inputData;
    private OutputOptionsViewModel _outputOptions;
    private ArfControlsViewModel _arfControls;
    private StormNameFormatViewModel _stormNameFormats;
    private PreBurstConditionsViewModel _preBurstConditions;
    /// <summary>
    /// Keeps the text as typed, so an invalid entry stays in the box while the model holds a parsed
    /// value.
    /// </summary>
    private string _baseMultiplierStr;

    public ProjectOptionsViewModel(IPresentationServices services, ArrProject model, bool requiresLocation)
    {
      _services = services;
      _model = model;
      SelectInputDataCommand = CreateCommand(OnSelectInputData);
      ShowStormNameFormatsCommand = CreateCommand(OnShowStormNameFormats);
      ShowArfControlsCommand = CreateCommand(OnShowArfControls);
      ShowPreBurstConditionsCommand = CreateCommand(OnShowPreBurstConditions);
      ShowOutputOptionsCommand = CreateCommand(OnShowOutputOptions);

      // Needs _model to be assigned already, because BaseMultiplier reads from it.
      _baseMultiplierStr = BaseMultiplier.ToString();
      _inputData = new InputDataViewModel(_services, _model);
      // The name-format dialog receives only the CustomNames section and the requiresLocation
      // flag.
      _stormNameFormats = new StormNameFormatViewModel(_model.CustomNames, requiresLocation);
      _outputOptions = new OutputOptionsViewModel(_model);
      _arfControls = new ArfControlsViewModel(_services, _model);
      _preBurstConditions = new PreBurstConditionsViewModel(_model);
    }

    /// <summary>
    /// Raised through OnDataFilesChanged, which is public so other code can trigger it as well.
    /// </summary>
    public event EventHandler DataFilesChanged;

    public ICommand SelectInputDataCommand { get; }
    public ICommand ShowStormNameFormatsCommand { get; }
    public ICommand ShowOutputOptionsCommand { get; }
    public ICommand ShowArfControlsCommand { get; }
    public ICommand ShowPreBurstConditionsCommand { get; }


    public bool StormNameFormatsIsChecked
    {
      get { return _model.CustomNames.IsSelected; }
      set
      {
        _model.CustomNames.IsSelected = value;
        RaisePropertyChanged(nameof(StormNameFormatsIsChecked));
      }
    }

    public bool ArfControlsIsChecked
    {
      get { return _model.Arfs.IsSelected; }
      set
      {
        _model.Arfs.IsSelected = value;
        RaisePropertyChanged(nameof(ArfControlsIsChecked));
      }
    }

    public bool PreBurstConditionsIsChecked
    {
      get { return _model.PreBurst.IsSelected; }
      set
      {
        _model.PreBurst.IsSelected = value;
        RaisePropertyChanged(nameof(PreBurstConditionsIsChecked));
      }
    }

    public double BaseMultiplier
    {
      get { return _model.BaseMultiplier; }
      set
      {
        _model.BaseMultiplier = value;
        RaisePropertyChanged(nameof(BaseMultiplier));
      }
    }

    public string BaseMultiplierStr
    {
      get { return _baseMultiplierStr; }
      set
      {
        _baseMultiplierStr = value;
        // Parsing uses the current culture. Unparsable text such as "abc" or "" sets the
        // multiplier to 1, while the box keeps showing "abc".
        if (double.TryParse(_baseMultiplierStr, out var result) == false)
        {
          result = 1;
        }

        // Assigned through the property so the model is updated and BaseMultiplier's binding is
        // notified.
        BaseMultiplier = result;
        RaisePropertyChanged(nameof(BaseMultiplierStr));
      }
    }

    public InputDataViewModel InputData
    {
      get
      {
        return _inputData;
      }
    }

    public void OnDataFilesChanged()
    {
      DataFilesChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnShowStormNameFormats()
    {
      // The same dialog view model instance is shown each time, so its state carries over between
      // openings.
      _services.Dialog.ShowDialog(_stormNameFormats, OnStormNameFormatsDialogClosed);
    }

    private void OnStormNameFormatsDialogClosed(bool result)
    {
      // A cancelled dialog leaves the checkbox as it was.
      if (result)
      {
        // Note that we cannot do these two steps in 1 step via ActionCommandWithResult 
        // because Model has not been updated at that point.
        StormNameFormatsIsChecked = true;
      }
    }

    private void OnShowOutputOptions()
    {
      _services.Dialog.ShowDialog(_outputOptions, OnOutputOptionsDialogClosed);
    }

    private void OnOutputOptionsDialogClosed(bool result)
    {
    }

    private void OnShowArfControls()
    {
      _services.Dialog.ShowDialog(_arfControls, OnArfControlsDialogClosed);
    }

    private void OnArfControlsDialogClosed(bool result)
    {
      // A cancelled dialog changes neither the checkbox nor raises DataFilesChanged.
      if (result)
      {
        // Note that we cannot do these two steps in 1 step via ActionCommandWithResult so we do it here
        ArfControlsIsChecked = true;
        // only do this bit if the storm generator data has been changed
        OnDataFilesChanged();
      }
    }

    private void OnShowPreBurstConditions()
    {
      _services.Dialog.ShowDialog(_preBurstConditions, OnPreBurstConditionsDialogClosed);
    }

    private void OnPreBurstConditionsDialogClosed(bool result)
    {
      if (result)
      {
        // Note that we cannot do these two steps in 1 step via ActionCommandWithResult so we do it here
        PreBurstConditionsIsChecked = true;
      }
    }

    private void OnSelectInputData()
    {
      _services.Dialog.ShowDialog(_inputData, OnInputDataDialogClosed);
    }

    private void OnInputDataDialogClosed(bool result)
    {
      // Only a confirmed input data selection notifies listeners that the data files changed.
      if (result)
      {
        OnDataFilesChanged();
      }
    }
  }
}
