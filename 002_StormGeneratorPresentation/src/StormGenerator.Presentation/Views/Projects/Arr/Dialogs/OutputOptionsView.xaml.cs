/*
 * Code-behind for the OutputOptionsView user control; its constructor only loads the control's
 * XAML content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.Dialogs
{
    public partial class OutputOptionsView : UserControl
    {
        public OutputOptionsView()
        {
            InitializeComponent();
        }
    }
}
