/*
 * An observable list of selectable AEP items. GetSelected copies the AEPs of the ticked items into
 * a new array, keeping list order.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.ProjectComponents
{
	public class SelectableAepsViewModel : ObservableCollection<SelectableItemViewModel<Aep>>
	{
		public Aep[] GetSelected()
		{
			return this.Where(aep => aep.IsSelected).Select(aep => aep.Value).ToArray();
		}
	}
}
