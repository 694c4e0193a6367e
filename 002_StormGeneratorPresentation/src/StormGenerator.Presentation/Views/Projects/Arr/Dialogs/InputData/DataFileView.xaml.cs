/*
 * Code-behind for the DataFileView user control; its constructor only loads the control's XAML
 * content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.Dialogs.InputData
{
    public partial class DataFileView : UserControl
    {
        public DataFileView()
        {
            InitializeComponent();
        }
    }
}
