/*
 * Inherits all FPS log detail handling unchanged, adding no members.
 */
using ESubs.Model.Interfaces;


namespace ESubs.ViewModel
{
    public class SubmissionLogSFPSDetailsViewModel : SubmissionLogFPSDetailsViewModel
    {
    }
}
