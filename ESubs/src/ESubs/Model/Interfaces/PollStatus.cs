namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// State of a submission while it is polled. An acknowledgement is the gateway's answer while
    /// the submission is in progress, so the three names are one value.
    /// </summary>
    public enum PollStatus
    {
        InProgress,
        Acknowledgement = InProgress,
        StillRunning = InProgress,
        Response,
        Error,
        Fail,
        Cancelled
    }
}
