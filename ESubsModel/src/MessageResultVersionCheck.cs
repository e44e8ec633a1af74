/*
 * Holds the settings a version-check message returns: update status and text, schema year and
 * version, mailbox source, disconnect polling count, RTI flag and date, and live and test gateway
 * URLs with a timeout. The parameterless constructor sets defaults, and the message constructor
 * chains to it and then runs one Process method per setting, each reading entries by key through
 * GetResponseMessage. Numeric and URL entries that are missing or fail to parse keep their
 * defaults and log a warning, while CaptureUserDefinedData, MailboxDataSource and the two message
 * texts are always overwritten.
 */
namespace ESubs.Model
{
    using System;
    using ESubs.Model.Interfaces;

    public class MessageResultVersionCheck : IMessageResultVersionCheck
    {
        /// <summary>
        /// Default for EnableDisconnectTime, also quoted in the warning logged when the message
        /// value cannot be parsed.
        /// </summary>
        public const int DefaultDisconnectPollingCount = 60;
        
        public VersionUpdateStatus UpdateStatus { get; set; }

        public string UpdateMessage { get; set; }

        public bool DownloadUpdate { get; set; }

        public bool Cancel { get; set; }

        public bool CaptureUserDefinedData { get; set; }

        public int InYearSchema { get; set; }

        public int InYearSchemaVersion { get; set; }

        public MailboxDataSource MailboxDataSource { get; set; }

        public string MailboxDataSourceMessage { get; set; }

        public int EnableDisconnectTime { get; set; }

        public bool RTIEnabled { get; set; }

        public DateTime RTIEnabledDate { get; set; }

        /// <summary>
        /// Set only by the message constructor when it receives null; unparsable entries in a real
        /// message leave it false.
        /// </summary>
        public bool ErrorEncountered { get; private set; }

        public string PayeUrlLive { get; set; }
        public string PayeUrlTest { get; set; }
        public string VatUrlLive { get; set; }
        public string VatUrlTest { get; set; }
        public string ExbUrlLive { get; set; }
        public string ExbUrlTest { get; set; }
        public string CisUrlLive { get; set; }
        public string CisUrlTest { get; set; }
        public int UrlTimeout{ get; set; }

        /// <summary>
        /// DownloadUpdate, Cancel, CaptureUserDefinedData, RTIEnabled and RTIEnabledDate are not
        /// set here and keep the type defaults: false, and DateTime.MinValue for the date.
        /// </summary>
        public MessageResultVersionCheck()
        {
            UpdateStatus = VersionUpdateStatus.OK;
            UpdateMessage = string.Empty;

            // InYearSchema starts as the calendar year of the year-end date DateCalculator derives
            // from the current date.
            var yearEndDate = DateCalculator.YearEndDateForDate(DateCalculator.Now);
            InYearSchema = yearEndDate.Year;
            InYearSchemaVersion = 1;
            MailboxDataSource = MailboxDataSource.Local;
            MailboxDataSourceMessage = string.Empty;
            EnableDisconnectTime = DefaultDisconnectPollingCount;

            // Default values. Overridden from the Sage Version Check Message.
            PayeUrlLive = "https://transaction-engine.tax.service.gov.uk/submission";
            VatUrlLive = "https://transaction-engine.tax.service.gov.uk/submission";
            ExbUrlLive = "https://transaction-engine.tax.service.gov.uk/submission";
            CisUrlLive = "https://transaction-engine.tax.service.gov.uk/submission";
            PayeUrlTest = "https://test-transaction-engine.tax.service.gov.uk/submission";
            VatUrlTest = "https://test-transaction-engine.tax.service.gov.uk/submission";
            ExbUrlTest = "https://test-transaction-engine.tax.service.gov.uk/submission";
            CisUrlTest = "https://test-transaction-engine.tax.service.gov.uk/submission";

            UrlTimeout = 10;
        }

        public MessageResultVersionCheck(SageTalkMessage message)
            : this()
        {
            if (message != null)
            {
                // Each Process method reads its own keys and sets different properties, so the
                // call order does not affect the result.
                ProcessUpdateMessages(message);
                ProcessUserDefinedDataFlag(message);
                ProcessInYearSchema(message);
                ProcessInYearSchemaVersion(message);
                ProcessMailboxDataSource(message);
                ProcessMailboxDataSourceMessage(message);
                ProcessDisconnectPollingCountMessage(message);
                ProcessRTIEnabledMessage(message);
                ProcessGatewayUrls(message);
                ProcessGatewayTimeout(message);

            }
            else
            {
                ErrorEncountered = true;
                Logger.Log(LogEntryType.Error,
                                  "There was an error reading the Sage Version Check response message. Using default values.");
            }
        }

        /// <summary>
        /// UpdateMandated wins over UpdateAvailable: with UpdateMandated 0 and UpdateAvailable 1
        /// the status is UpdateAvailable, with both 1 it is UpdateMandated, and with neither equal
        /// to 1 it stays OK. Only the exact string 1 counts.
        /// </summary>
        private void ProcessUpdateMessages(SageTalkMessage message)
        {
            UpdateMessage = message.GetResponseMessage("UpdateMessage");
            if (message.GetResponseMessage("UpdateMandated") == "1")
            {
                UpdateStatus = VersionUpdateStatus.UpdateMandated;
            }
            else if (message.GetResponseMessage("UpdateAvailable") == "1")
            {
                UpdateStatus = VersionUpdateStatus.UpdateAvailable;
            }
        }

        /// <summary>
        /// Any value other than exactly 1, a missing entry included, turns the flag off.
        /// </summary>
        private void ProcessUserDefinedDataFlag(SageTalkMessage message)
        {
            if (message.GetResponseMessage("AdditionalData") == "1")
            {
                CaptureUserDefinedData = true;
            }
            else
            {
                CaptureUserDefinedData = false;
            }
        }

        /// <summary>
        /// TryParse fails on a missing, empty or non-numeric entry, which keeps the year from the
        /// constructor and logs a warning.
        /// </summary>
        private void ProcessInYearSchema(SageTalkMessage message)
        {
            int schema;
            if (Int32.TryParse(message.GetResponseMessage("InYearSchema"), out schema))
            {
                InYearSchema = schema;
            }
            else
            {
                Logger.Log(LogEntryType.Warning,
                                  "Failed to read InYearSchema from Sage Version Check Message");
            }
        }

        private void ProcessInYearSchemaVersion(SageTalkMessage message)
        {

            int schemaVersion;
            if (Int32.TryParse(message.GetResponseMessage("InYearSchemaVersion"), out schemaVersion))
            {
                InYearSchemaVersion = schemaVersion;
            }
            else
            {
                Logger.Log(LogEntryType.Warning,
                                  "Failed to read InYearSchemaVersion from Sage Version Check Message");
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive value NONE disables the mailbox; every other value,
        /// missing included, selects Local.
        /// </summary>
        private void ProcessMailboxDataSource(SageTalkMessage message)
        {
            if (message.GetResponseMessage("MailboxDataSource") == "NONE")
            {
                MailboxDataSource = MailboxDataSource.NoMailbox;
            }
            else
            {
                MailboxDataSource = MailboxDataSource.Local;
            }
        }

        /// <summary>
        /// Replaces the empty default with whatever the message returns for the key, unchecked.
        /// </summary>
        private void ProcessMailboxDataSourceMessage(SageTalkMessage message)
        {
            MailboxDataSourceMessage = message.GetResponseMessage("MailboxDataSourceMessage");
        }

        private void ProcessDisconnectPollingCountMessage(SageTalkMessage message)
        {
            int disconnectPollingCount;
            if (Int32.TryParse(message.GetResponseMessage("EnableDisconnectTime"), out disconnectPollingCount))
            {
                EnableDisconnectTime = disconnectPollingCount;
            }
            else
            {
                Logger.Log(LogEntryType.Warning,
                                  "Failed to read DisconnectPollingCount from Sage Version Check Message - using default value of " +
                                  DefaultDisconnectPollingCount);
            }
        }

        /// <summary>
        /// Only an integer 1 enables RTI; other integers disable it. The date, read from the
        /// RTIEnableDate key, is parsed only when the flag parses, using the current culture, and
        /// falls back to DateTime.MinValue. When the flag fails to parse, RTIEnabled and
        /// RTIEnabledDate keep their type defaults of false and DateTime.MinValue.
        /// </summary>
        private void ProcessRTIEnabledMessage(SageTalkMessage message)
        {
            int rtiEnabled;
            if (Int32.TryParse(message.GetResponseMessage("RTIEnabled"), out rtiEnabled))
            {
                RTIEnabled = rtiEnabled == 1;

                DateTime rtiDate;
                if (DateTime.TryParse(message.GetResponseMessage("RTIEnableDate"), out rtiDate))
                {
                    RTIEnabledDate = rtiDate;
                }
                else
                {
                    RTIEnabledDate = DateTime.MinValue;
                }
            }
            else
            {
                Logger.Log(LogEntryType.Warning,
                                  "Failed to read RTIEnabled from Sage Version Check Message - using default value of false.");
            }

        }

        /// <summary>
        /// Each key matches the name of the property its lambda sets, so all eight URLs go through
        /// the same trim and fallback rules in ProcessGatewayUrl.
        /// </summary>
        private void ProcessGatewayUrls(SageTalkMessage message)
        {
            ProcessGatewayUrl(
                message,
                "PayeUrlLive",
                u => PayeUrlLive = u);
            ProcessGatewayUrl(
                message,
                "VatUrlLive",
                u => VatUrlLive = u);
            ProcessGatewayUrl(
                message,
                "ExbUrlLive",
                u => ExbUrlLive = u);
            ProcessGatewayUrl(
                message,
                "CisUrlLive",
                u => CisUrlLive = u);

            ProcessGatewayUrl(
                message,
                "PayeUrlTest",
                u => PayeUrlTest = u);
            ProcessGatewayUrl(
                message,
                "VatUrlTest",
                u => VatUrlTest = u);
            ProcessGatewayUrl(
                message,
                "ExbUrlTest",
                u => ExbUrlTest = u);
            ProcessGatewayUrl(
                message,
                "CisUrlTest",
                u => CisUrlTest = u);
        }

        /// <summary>
        /// A null or empty value logs a warning and keeps the default URL; a value with text is
        /// trimmed before it is stored. A value of only whitespace trims to empty and also keeps
        /// the default, but logs nothing.
        /// </summary>
        private void ProcessGatewayUrl(SageTalkMessage message, string messageName, Action<string> setProperty)
        {
            string urlValue = message.GetResponseMessage(messageName);
            if (!string.IsNullOrEmpty(urlValue))
            {
                urlValue = urlValue.Trim();
                if (!string.IsNullOrEmpty(urlValue))
                {
                    setProperty(urlValue);
                }
            }
            else
            {
                Logger.Log(LogEntryType.Warning,
                                  "Failed to read Gateway Url " + messageName + " from Sage Version Check Message");
            }
        }

        /// <summary>
        /// Any integer the message gives replaces the default of 10, zero and negative values
        /// included; otherwise the default stays and a warning is logged.
        /// </summary>
        private void ProcessGatewayTimeout(SageTalkMessage message)
        {
            int timeout;
            if (Int32.TryParse(message.GetResponseMessage("UrlTimeout"), out timeout))
            {
                UrlTimeout = timeout;
            }
            else
            {
                Logger.Log(LogEntryType.Warning,
                                  "Failed to read Gateway Url timeout from Sage Version Check Message");
            }

        }
    }
}
