using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// The details of a logged small employer FPS: the FPS details window over its own view model.
    /// </summary>
    public class SubmissionLogSFPSDetailsView : SubmissionLogFPSDetailsView
    {
        public SubmissionLogSFPSDetailsView()
        {
            DataContext = new SubmissionLogSFPSDetailsViewModel();
        }
    }
}
