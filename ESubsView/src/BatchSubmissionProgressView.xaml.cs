using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// The batch page: the company being submitted and the progress of its submission.
    /// </summary>
    public partial class BatchSubmissionProgressView : UserControl
    {
        public BatchSubmissionProgressView()
        {
            InitializeComponent();
        }
    }
}
