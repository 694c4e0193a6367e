/*
 * Code-behind for the FolderProjectView user control; its constructor only loads the control's
 * XAML content.
 */
using System.Windows.Controls;

namespace ObdeTo.StormGenerator.Presentation.Views.Projects.Folder
{
    public partial class FolderProjectView : UserControl
    {
        public FolderProjectView()
        {
            InitializeComponent();
        }
    }
}
