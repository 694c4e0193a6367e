/*
 * Code-behind for the ProjectOptionsView user control; its constructor only loads the control's
 * XAML content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Arr.ProjectComponents
{
    public partial class ProjectOptionsView : UserControl
    {
        public ProjectOptionsView()
        {
            InitializeComponent();
        }
    }
}
