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
    /// Where the mailbox reads its mail from: none, or the mail kept by the client (the engine names it Local, the
    /// mailbox window Cache).
    /// </summary>
    public enum MailboxDataSource
    {
        NoMailbox,
        Local,
        Cache = Local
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
