/*
 * Code-behind that loads the XAML and gives the view a new MainViewModel as its binding context.
 */
using Lanbevel.NOAA14ReaderLib.ViewModels;
using System.Windows.Controls;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Views
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        public MainView()
        {
            InitializeComponent();
            DataContext = new MainViewModel();
        }
    }
}
