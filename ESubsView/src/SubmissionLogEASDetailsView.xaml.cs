using System.Windows;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The employees of a logged EAS, and the part of the alignment it was.
    /// </summary>
    public partial class SubmissionLogEASDetailsView : Window
    {
        public SubmissionLogEASDetailsView()
        {
            InitializeComponent();
            DataContext = new SubmissionLogEASDetailsViewModel();
        }
    }
}
