/*
 * Window whose code-behind only loads its XAML layout in the constructor.
 */
using System.Windows;

namespace ObdeTo.StormGenerator.Presentation.Views
{
    public partial class MainWindowView : Window
    {
        public MainWindowView()
        {
            InitializeComponent();
        }
    }
}
