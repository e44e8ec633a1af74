namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// State of a submission while it is polled.
    /// </summary>
    public enum PollStatus
    {
        InProgress,
        Acknowledgement,
        StillRunning,
        Response,
        Error,
        Fail,
        Cancelled
    }
}
