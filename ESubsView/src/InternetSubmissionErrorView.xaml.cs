using System.Windows;

namespace ESubs.View
{
    /// <summary>
    /// Tells the user that a task failed and where its error file (eSubsError.xml) was written.
    /// </summary>
    public partial class InternetSubmissionErrorView : Window
    {
        public InternetSubmissionErrorView()
        {
            InitializeComponent();
        }
    }
}
