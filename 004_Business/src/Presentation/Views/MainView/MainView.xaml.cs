/*
 * Code-behind that loads the XAML and binds the view to a new MainViewModel.
 */
using System.Windows.Controls;
using Lanbevel.EpaSwmmReaderLib.Presentation.ViewModels;

namespace Lanbevel.EpaSwmmReaderLib.Presentation.Views
{
    public partial class MainView : UserControl
    {
        public MainView()
        {
            InitializeComponent();

            DataContext = new MainViewModel();
        }
    }
}
