using System;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The vendor's answer to the version check: update status, gateway addresses and settings.
    /// </summary>
    public interface IMessageResultVersionCheck
    {
        VersionUpdateStatus UpdateStatus { get; }
        string UpdateMessage { get; }
        string PayeUrlTest { get; }
        string PayeUrlLive { get; }
        string VatUrlTest { get; }
        string VatUrlLive { get; }
        string CisUrlTest { get; }
        string CisUrlLive { get; }
        string ExbUrlTest { get; }
        string ExbUrlLive { get; }
        int UrlTimeout { get; }
        int EnableDisconnectTime { get; }
        int InYearSchema { get; }
        int InYearSchemaVersion { get; }
        bool CaptureUserDefinedData { get; }
        DateTime RTIEnabledDate { get; }
        MailboxDataSource MailboxDataSource { get; }
        string MailboxDataSourceMessage { get; }
    }

    /// <summary>
    /// The vendor's answer to the initial message: whether the submission may go ahead.
    /// </summary>
    public interface IMessageResultInitial
    {
        bool MaySubmit { get; }
        string Information { get; }
    }

    /// <summary>
    /// The vendor's answer to the final message.
    /// </summary>
    public interface IMessageResultFinal
    {
    }
}
