/*
 * User control whose code-behind only loads its XAML layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.Dialogs
{
    public partial class InputDataView : UserControl
    {
        public InputDataView()
        {
            InitializeComponent();
        }
    }
}
