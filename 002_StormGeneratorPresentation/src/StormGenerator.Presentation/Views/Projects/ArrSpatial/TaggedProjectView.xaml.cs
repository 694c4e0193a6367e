/*
 * Code-behind for the TaggedProjectView user control; its constructor only loads the control's
 * XAML content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.ArrSpatial
{
    public partial class TaggedProjectView : UserControl
    {
        public TaggedProjectView()
        {
            InitializeComponent();
        }
    }
}
