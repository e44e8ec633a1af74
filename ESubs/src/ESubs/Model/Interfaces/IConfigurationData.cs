/*
 * Gives the settings the module runs with: gateway addresses for each service in test and live
 * form, the timeout, the disconnect time, schema numbers, and switches. The settable members
 * mirror fields of IMessageResultVersionCheck.
 */
using System;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Gateway addresses, local folders and switches of the module's configuration.
    /// </summary>
    public interface IConfigurationData
    {
        string PayeUrlTest { get; set; }
        string PayeUrlLive { get; set; }
        string VatUrlTest { get; set; }
        string VatUrlLive { get; set; }
        string CisUrlTest { get; set; }
        string CisUrlLive { get; set; }
        string ExbUrlTest { get; set; }
        string ExbUrlLive { get; set; }
        int UrlTimeout { get; set; }
        int EnableDisconnectTime { get; set; }
        int InYearSchema { get; set; }
        int InYearSchemaVersion { get; set; }
        bool CaptureUserDefinedData { get; set; }
        /// <summary>
        /// From here on the members are read-only, and their names match fields of Configuration
        /// and ConfigurationCredential.
        /// </summary>
        bool TestSubmission { get; }
        bool BypassSageMessaging { get; }
        string SageMessageUrl { get; }
        DateTime TimeStampDate { get; }
        bool ThrowError { get; }
        BypassHmrcMessaging BypassHmrcMessaging { get; }
        /// <summary>
        /// Each local folder has a Using flag beside its location.
        /// </summary>
        bool UsingLocalFormData { get; }
        string LocalFormDataLocation { get; }
        bool UsingLocalMailbox { get; }
        string LocalMailboxLocation { get; }
        bool UsingLocalSageMessages { get; }
        string LocalSageMessageLocation { get; }
        bool LogDpsMail { get; }
        bool LogSubmissionValidation { get; }
    }
}
