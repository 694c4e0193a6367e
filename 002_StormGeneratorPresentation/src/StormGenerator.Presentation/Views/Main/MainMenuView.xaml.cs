/*
 * Code-behind for the MainMenuView user control; its constructor only loads the control's XAML
 * content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Main
{
    public partial class MainMenuView : UserControl
    {
        public MainMenuView()
        {
            InitializeComponent();
        }
    }
}
