/*
 * Event data for a submission outcome: the result, message, correlation ID, IRMark values,
 * timestamp, file path, errors, duration and URLs. A new instance reports Failed with an empty
 * error list, so a handler sees a failure unless the sender sets Result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ESubs.Model.Interfaces
{
    public sealed class SubmissionResultArgs : EventArgs
    {
        public SubmissionResultArgs()
        {
            Result = SubmissionResult.Failed;
            // The read-only wrapper stops handlers from adding errors, but the public setter still
            // lets the whole collection be replaced.
            Errors = new ReadOnlyCollection<SubmissionError>(new List<SubmissionError>());
        }

        public SubmissionResult Result { get; set; }

        public String Message { get; set; }

        public String CorrelationID { get; set; }

        public String IRMark { get; set; }

        public String IRMarkReceipt { get; set; }

        public DateTime TimeStamp { get; set; }

        public String SubmissionFilePath { get; set; }

        public ReadOnlyCollection<SubmissionError> Errors { get; set; }

        public int TotalSeconds { get; set; }

        public string Url { get; set; }

        public string InitialUrl { get; set; }
    }
}
