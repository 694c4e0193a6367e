/*
 * Code-behind for the EmptyProjectView user control; its constructor only loads the control's XAML
 * content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Default
{
    public partial class EmptyProjectView : UserControl
    {
        public EmptyProjectView()
        {
            InitializeComponent();
        }
    }
}
