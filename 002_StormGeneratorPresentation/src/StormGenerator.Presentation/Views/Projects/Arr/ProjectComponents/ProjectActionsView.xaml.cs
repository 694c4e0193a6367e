/*
 * Code-behind for the ProjectActionsView user control; its constructor only loads the control's
 * XAML content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.ProjectComponents
{
    public partial class ProjectActionsView : UserControl
    {
        public ProjectActionsView()
        {
            InitializeComponent();
        }
    }
}
