using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for DataCaptureView.xaml
    /// </summary>
    public partial class DataCaptureView : UserControl
    {
        /// <summary>
        /// Only loads the XAML; this page has no code-behind logic.
        /// </summary>
        public DataCaptureView()
        {
            InitializeComponent();
        }
    }
}
