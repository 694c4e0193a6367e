/*
 * An observable list of selectable duration items, bound so the view sees changes. GetSelected
 * copies the ticked items' durations into a new array, keeping list order.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
	public class SelectableDurationsViewModel : ObservableCollection<SelectableItemViewModel<Duration>>
	{
		public Duration[] GetSelected()
		{
			return this.Where(duration => duration.IsSelected).Select(duration => duration.Value).ToArray();
		}
	}
}
