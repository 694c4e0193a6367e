/*
 * Status bar view model with no members beyond what ViewModel provides.
 */
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels.Main
{
    public class MainStatusBarViewModel : ViewModel
    {
    }
}
