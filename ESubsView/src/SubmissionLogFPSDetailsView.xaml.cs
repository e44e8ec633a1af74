using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The employees of a logged FPS and what was sent for each.
    /// </summary>
    public partial class SubmissionLogFPSDetailsView : Window
    {
        public SubmissionLogFPSDetailsView()
        {
            InitializeComponent();
            DataContext = new SubmissionLogFPSDetailsViewModel();
        }
    }
}
