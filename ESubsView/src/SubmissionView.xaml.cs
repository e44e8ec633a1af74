using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// The submission page: the progress of sending the form and polling for its answer.
    /// </summary>
    public partial class SubmissionView : UserControl
    {
        public SubmissionView()
        {
            InitializeComponent();
        }
    }
}
