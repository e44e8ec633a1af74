namespace ESubs.Model
{
    /// <summary>
    /// What the host asks the submission log about its EPS submissions.
    /// </summary>
    public interface IEPSSubmissionLogManager
    {
    }

    /// <summary>
    /// The amounts of the latest successful EPS of a tax year.
    /// </summary>
    public interface IEPSSummary
    {
    }
}
