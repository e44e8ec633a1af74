namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Category of the vendor talk message, written as an attribute of its message type.
    /// </summary>
    public enum SageMessageCategory
    {
        Other,
        PAYE,
        CIS,
        Batch,
        SageMailbox
    }

    /// <summary>
    /// Kind of vendor talk message; its name is the message type's text.
    /// </summary>
    public enum SageMessageType
    {
        VersionCheck,
        Initial,
        Final
    }
}
