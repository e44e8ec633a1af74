using System.Windows;

namespace SyreFen
{
    /// <summary>
    /// Interaction logic for WorkspaceDesignerForm.xaml
    /// </summary>
    public partial class WorkspaceDesignerForm : Window
    {
        /// <summary>
        /// This only loads the XAML. The window holds an empty grid and has no other logic.
        /// </summary>
        public WorkspaceDesignerForm()
        {
            InitializeComponent();
        }
    }
}
