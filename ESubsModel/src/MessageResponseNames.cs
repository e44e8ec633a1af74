/*
 * String keys naming entries read from a message response: update flags and message, additional
 * data, in-year schema, mailbox data source, disconnect time and RTI enablement. Each constant's
 * value equals its own name, so renaming a constant leaves the key unchanged, while editing a
 * value changes what is looked up.
 */
namespace ESubs.Model
{
    public static class MessageResponseNames
    {
        public const string UpdateMessage = "UpdateMessage";
        public const string UpdateMandated = "UpdateMandated";
        public const string UpdateAvailable = "UpdateAvailable";
        public const string AdditionalData = "AdditionalData";
        public const string InYearSchema = "InYearSchema";
        public const string InYearSchemaVersion = "InYearSchemaVersion";
        public const string MailboxDataSource = "MailboxDataSource";
        public const string MailboxDataSourceMessage = "MailboxDataSourceMessage";
        public const string EnableDisconnectTime = "EnableDisconnectTime";
        public const string RTIEnabled = "RTIEnabled";
        public const string RTIEnableDate = "RTIEnableDate";
        /// <summary>
        /// Live and test URL keys come in parallel sets for Paye, Vat, Exb and Cis, followed by one
        /// shared timeout key.
        /// </summary>
        public const string PayeUrlLive = "PayeUrlLive";
        public const string VatUrlLive = "VatUrlLive";
        public const string ExbUrlLive = "ExbUrlLive";
        public const string CisUrlLive = "CisUrlLive";
        public const string PayeUrlTest = "PayeUrlTest";
        public const string VatUrlTest = "VatUrlTest";
        public const string ExbUrlTest = "ExbUrlTest";
        public const string CisUrlTest = "CisUrlTest";
        public const string UrlTimeout = "UrlTimeout";
    }
}
