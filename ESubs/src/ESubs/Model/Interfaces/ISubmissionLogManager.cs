using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The log of submissions made: its entries, their details, reconnection and deletion.
    /// </summary>
    public interface ISubmissionLogManager
    {
        string LogFilePath { get; set; }
        List<SubmissionStateData> LogEntries { get; }
        ILogDetails ReadLogDetails(SubmissionStateData logEntry);
        SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData);
        bool UpdateSubmission(SubmissionStateData submissionState);
        bool DeleteSubmissions(List<SubmissionStateData> submissions);
        bool IsPastGatewayExpiryDate(SubmissionStateData submissionState);
    }

    /// <summary>
    /// Takes the host's old log entries into a log of the module.
    /// </summary>
    public interface ISubmissionLogConverter
    {
    }

    /// <summary>
    /// Picks up a submission left without its final answer, for the host's data.
    /// </summary>
    public interface ISubmissionReconnector
    {
        SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData, IOutgoingFormData clientData);
    }
}
