// Stand-in for the payroll host's type library (the host program is not here). The host's
// providers hand this enum in, so the library declares it, in the module's namespace.
namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Outcome of a submission, from the engine, the gateway's answer and the wizards. OK is the
    /// gateway's success, which the engine and the views also read as Success, and the wizards
    /// as Passed.
    /// </summary>
    public enum SubmissionResult
    {
        SubmissionResultNotSpecified,
        Initialising,
        NotYetConfigured,
        InProgress,
        OK,
        Success = OK,
        Passed = OK,
        Failed,
        Failure,
        FailHmrc,
        GovError,
        UnknownCorrelationID,
        UnexpectedError,
        FileError,
        Unknown,
        Disconnected,
        DisconnectedBeforeSubmission,
        DisconnectedAfterSubmission,
        ConnectionRetrievalMailSent,
        Cancel,
        Cancelled,
        FPSLatePaymentRejected
    }
}
