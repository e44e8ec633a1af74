/*
 * A submission page built with the base constructor's flag set to true.
 */
namespace ESubs.ViewModel
{
    public class ReconnectionSubmissionViewModel : SubmissionViewModel
    {
        public ReconnectionSubmissionViewModel()
            : base(true)
        {
        }
    }
}
