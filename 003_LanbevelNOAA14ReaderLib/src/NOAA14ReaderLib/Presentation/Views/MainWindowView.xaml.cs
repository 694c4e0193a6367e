/*
 * Code-behind for the main window; the constructor only loads its XAML content.
 */
using System.Windows;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Views
{
    public partial class MainWindowView : Window
    {
        public MainWindowView()
        {
            InitializeComponent();
        }
    }
}
