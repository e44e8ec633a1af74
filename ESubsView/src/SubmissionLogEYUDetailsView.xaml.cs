using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The employees of a logged EYU and the adjustments sent for each.
    /// </summary>
    public partial class SubmissionLogEYUDetailsView : Window
    {
        public SubmissionLogEYUDetailsView()
        {
            InitializeComponent();
            DataContext = new SubmissionLogEYUDetailsViewModel();
        }
    }
}
