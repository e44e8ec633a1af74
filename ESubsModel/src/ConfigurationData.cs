/*
 * Holds the submission settings for one client, read either from SubmissionConfiguration.xml on
 * the user's desktop or from a Configuration object the caller supplies. Both constructors pass
 * into ExtractConfigurationData. It copies the general switches from the configuration. When the
 * client's username and password match a credential entry, it also marks the run as a test
 * submission and takes that entry's message locations and time stamp. A matching entry also resets
 * the shared static DateCalculator.Now, which changes what other date logic sees. A missing
 * message URL or update URL falls back to a fixed default.
 */
using System;
using System.IO;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class ConfigurationData : IConfigurationData
    {
        /// <summary>
        /// LoadConfiguration never returns null, so ExtractConfigurationData always receives a
        /// configuration from this constructor.
        /// </summary>
        public ConfigurationData(ISubmissionCredentialsDataProvider1 clientCredentials)
        {
            ExtractConfigurationData(LoadConfiguration(), clientCredentials);
        }

        /// <summary>
        /// configuration may be null here; then only the two default URLs are set and every other
        /// property keeps its type default.
        /// </summary>
        public ConfigurationData(Configuration configuration, ISubmissionCredentialsDataProvider1 clientCredentials)
        {
            ExtractConfigurationData(configuration, clientCredentials);
        }

        /// <summary>
        /// Returns the deserialized desktop file only when it exists and reads to a non-null
        /// object. A missing file, a null result or a thrown exception (which is logged) gives an
        /// empty Configuration instead, so callers never need a null check.
        /// </summary>
        public static Configuration LoadConfiguration()
        {
            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "SubmissionConfiguration.xml");

            if (File.Exists(filePath))
            {
                try
                {
                    var configuration = XmlUtilities.FromFile<Configuration>(filePath);
                    if (configuration != null)
                    {
                        Logger.Log(LogEntryType.Information, "Found Configuration file at " + filePath);
                        return configuration;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "Failed to read SubmissionConfiguration.xml");
                }
            }
            return new Configuration();
        }

        public bool TestSubmission { get; set; }
        public bool TestInLive { get; private set; }
        public bool CaptureUserDefinedData { get; set; }
        public int InYearSchema { get; set; }
        public int InYearSchemaVersion { get; set; }
        public string SageMessageUrl { get; private set; }
        public string LocalSageMessageLocation { get; private set; }

        /// <summary>
        /// False for a null or empty location; LocalSageMessageLocation is only filled from a
        /// matching credential entry.
        /// </summary>
        public bool UsingLocalSageMessages
        {
            get { return !string.IsNullOrEmpty(LocalSageMessageLocation); }
        }

        public string LocalMailboxLocation { get; private set; }

        /// <summary>
        /// Likewise false unless a matching credential entry supplied LocalMailboxLocation.
        /// </summary>
        public bool UsingLocalMailbox
        {
            get { return !string.IsNullOrEmpty(LocalMailboxLocation); }
        }

        public string LocalFormDataLocation { get; private set; }

        /// <summary>
        /// Unlike the two above, LocalFormDataLocation comes from the configuration itself, not
        /// from a credential entry.
        /// </summary>
        public bool UsingLocalFormData
        {
            get { return !string.IsNullOrEmpty(LocalFormDataLocation); }
        }

        public bool BypassSageMessaging { get; private set; }

        public string ClientUpdateCheckURL { get; private set; }

        public BypassHmrcMessaging BypassHmrcMessaging { get; private set; }

        public bool LogSubmissionValidation { get; private set; }

        public bool LogDpsMail { get; private set; }

        public DateTime TimeStampDate { get; private set; }

        public int EnableDisconnectTime { get; set; }

        public string PayeUrlLive { get; set; }
        public string PayeUrlTest { get; set; }
        public string VatUrlLive { get; set; }
        public string VatUrlTest { get; set; }
        public string ExbUrlLive { get; set; }
        public string ExbUrlTest { get; set; }
        public string CisUrlLive { get; set; }
        public string CisUrlTest { get; set; }
        public int UrlTimeout { get; set; }

        public bool ThrowError { get; set; }

        /// <summary>
        /// Works in two steps: credential-specific values from a matching credential entry first,
        /// then configuration-wide switches that apply whatever the client.
        /// </summary>
        private void ExtractConfigurationData(Configuration configuration, ISubmissionCredentialsDataProvider1 clientCredentials)
        {
            if (configuration != null)
            {
                if (clientCredentials != null)
                {
                    foreach (var credential in configuration.Credentials)
                    {
                        // A match requires both the username and the password to compare equal.
                        // With no match, TestSubmission keeps its current value and
                        // DateCalculator.Now is not touched at all.
                        if ((string.Compare(clientCredentials.Username, credential.UserName, true) == 0) &&
                            (string.Compare(clientCredentials.Password, credential.Password, true) == 0))
                        {
                            TestSubmission = true;
                            SageMessageUrl = credential.SageMessageURL;
                            LocalSageMessageLocation = credential.LocalSageMessageLocation;
                            LocalMailboxLocation = credential.LocalMailboxLocation;
                            TimeStampDate = credential.TimeStampDate;

                            // A stamp other than MinValue keeps the stamped day but takes the
                            // current time of day. For example, a stamp on day D read at 14:05:30
                            // sets Now to day D at 14:05:30. A MinValue stamp clears Now back to
                            // MinValue.
                            if (TimeStampDate != DateTime.MinValue)
                            {
                                DateTime now = DateTime.Now;
                                DateCalculator.Now = new DateTime(TimeStampDate.Year, TimeStampDate.Month, TimeStampDate.Day, now.Hour, now.Minute, now.Second);
                            }
                            else
                            {
                                DateCalculator.Now = DateTime.MinValue;
                            }

                            // Stopping at the first match means that, with duplicate entries for
                            // the same credentials, the earlier entry wins.
                            break;
                        }
                    }
                }

                // These switches are copied whether or not a credential matched, and also when
                // clientCredentials is null.
                TestInLive = configuration.TestInLive;
                LocalFormDataLocation = configuration.FormDataLocation;
                ClientUpdateCheckURL = configuration.ClientUpdateCheckURL;
                BypassSageMessaging = configuration.BypassSageMessaging;
                BypassHmrcMessaging = configuration.BypassHmrcMessaging;
                LogSubmissionValidation = configuration.LogSubmissionValidation;
                LogDpsMail = configuration.LogDpsMail;
                ThrowError = configuration.ThrowError;
            }

            // This runs even for a null configuration, so SageMessageUrl and ClientUpdateCheckURL
            // are never null or empty after construction; both default to the same fixed address.
            if (string.IsNullOrEmpty(SageMessageUrl))
            {
                SageMessageUrl = "https://www.submissions.example/services/internetsubmission.aspx";
            }

            if (string.IsNullOrEmpty(ClientUpdateCheckURL))
            {
                ClientUpdateCheckURL = "https://www.submissions.example/services/internetsubmission.aspx";
            }
        }
    }
}
