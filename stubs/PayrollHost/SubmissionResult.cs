// Stand-in for the payroll host's type library (the host program is not here). The host's
// providers hand this enum in, so the library declares it, in the module's namespace.
using System.ComponentModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Outcome of a submission, from the engine, the gateway's answer and the wizards. OK is the
    /// gateway's success, which the engine and the views also read as Success, and the wizards
    /// as Passed. A submission disconnected once sent (the engine's Disconnected) is the log's and
    /// the views' Unknown and the submitter's DisconnectedAfterSubmission. The descriptions are the
    /// text of the statuses a log entry holds (the log's printout shows them); every name of a
    /// value carries it.
    /// </summary>
    public enum SubmissionResult
    {
        SubmissionResultNotSpecified,
        Initialising,
        NotYetConfigured,
        InProgress,
        [Description("Successful")] OK,
        [Description("Successful")] Success = OK,
        [Description("Successful")] Passed = OK,
        [Description("Failed")] Failed,
        Failure,
        FailHmrc,
        [Description("Gateway Error")] GovError,
        UnknownCorrelationID,
        UnexpectedError,
        FileError,
        [Description("Unknown")] Unknown,
        [Description("Unknown")] Disconnected = Unknown,
        [Description("Unknown")] DisconnectedAfterSubmission = Unknown,
        DisconnectedBeforeSubmission = Unknown + 1,
        ConnectionRetrievalMailSent,
        Cancel,
        Cancelled,
        FPSLatePaymentRejected
    }
}
