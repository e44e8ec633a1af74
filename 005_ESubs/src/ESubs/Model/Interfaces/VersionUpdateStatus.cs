namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Answer of the version check.
    /// </summary>
    public enum VersionUpdateStatus
    {
        Check,
        OK,
        UpdateAvailable,
        UpdateRequired,
        UpdateMandated
    }

    /// <summary>
    /// Where the mailbox reads its mail from.
    /// </summary>
    public enum MailboxDataSource
    {
        NoMailbox,
        Cache,
        Local
    }

    /// <summary>
    /// Result of converting the host's old log entries.
    /// </summary>
    public enum SubLogConversionStatus
    {
        NotConverted,
        Converted,
        Success,
        NotSuccess
    }
}
