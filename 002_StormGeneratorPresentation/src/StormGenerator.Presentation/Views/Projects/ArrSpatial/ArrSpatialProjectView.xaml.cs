/*
 * Code-behind for the ArrSpatialProjectView user control; its constructor only loads the control's
 * XAML content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.ArrSpatial
{
    public partial class ArrSpatialProjectView : UserControl
    {
        public ArrSpatialProjectView()
        {
            InitializeComponent();
        }
    }
}
