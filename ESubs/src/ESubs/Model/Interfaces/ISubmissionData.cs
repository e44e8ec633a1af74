/*
 * Holds the state of one submission, as shared by the submitter, the form builders and the
 * wizards: form type and schema, dates, identifiers, addresses and results. ClientData, FormType,
 * the schema numbers, Reconnecting, PertainsToDate and the other inputs are read-only; the rest
 * are settable. IBatchSubmissionData adds a cursor over companies and one result for each company.
 */
using System;
using System.Collections.ObjectModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// State of one submission as the submitter, the form builders and the wizards see it.
    /// </summary>
    public interface ISubmissionData
    {
        event EventHandler<GatherDataProgressArgs> GatherDataProgress;
        ISubmissionClientData ClientData { get; }
        IConfigurationData ConfigurationData { get; }
        SubmissionStateData CurrentState { get; }
        OutgoingFormType FormType { get; }
        OutgoingFormSubType FormSubType { get; }
        int FormTypeForSageDataCapture { get; }
        SageMessageCategory FormCategory { get; }
        /// <summary>
        /// The schema numbers are read-only here; SetSchemaVersion is the member that takes new
        /// major and minor values.
        /// </summary>
        int InYearSchema { get; }
        int InYearSchemaVersion { get; }
        void SetSchemaVersion(int major, int minor);
        bool Reconnecting { get; }
        DateTime PertainsToDate { get; }
        DateTime CessationDate { get; set; }
        DateTime SubmissionDate { get; set; }
        string SubmissionGUID { get; set; }
        SubmissionResult SubmissionResult { get; set; }
        IValidationResults ValidationResults { get; set; }
        ReadOnlyCollection<SubmissionError> SubmissionErrors { get; set; }
        string CorrelationID { get; set; }
        string FileName { get; set; }
        int FormCount { get; set; }
        int PollingTime { get; set; }
        string InitialUrl { get; set; }
        string ReconnectUrl { get; set; }
        string IRMark { get; set; }
        string IRMarkReceipt { get; set; }
        string Message { get; set; }
    }

    /// <summary>
    /// A batch of submissions worked through one at a time.
    /// </summary>
    public interface IBatchSubmissionData : ISubmissionData
    {
        IBatchSubmissionClientData BatchClientData { get; }
        /// <summary>
        /// One BatchResult for each company submission in the batch, exposed read-only.
        /// </summary>
        ReadOnlyCollection<BatchResult> BatchResults { get; }
        bool MoveFirstSubmission();
        bool MoveNextSubmission();
        bool PrepareData(IMessageResultVersionCheck versionCheckResult);
    }
}
