/*
 * User control for the ARR project; its code-behind does nothing beyond loading the XAML layout in
 * the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using ObdeTo.StormGenerator.Presentation.ViewModels;
using ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.Dialogs;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr
{
    public partial class ArrProjectView : UserControl
    {
        public ArrProjectView()
        {
            InitializeComponent();
        }
    }
}
