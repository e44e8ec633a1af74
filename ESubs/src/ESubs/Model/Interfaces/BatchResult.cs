using System;
using System.Collections.ObjectModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Result of one company's submission in a batch.
    /// </summary>
    public class BatchResult
    {
        public int ID { get; set; }
        public string CompanyName { get; set; }
        public SubmissionResult SubmissionResult { get; set; }
        public string Message { get; set; }
        public ReadOnlyCollection<SubmissionError> Errors { get; set; }
    }

    /// <summary>
    /// Raised when the user may start to wait for a submission's answer later.
    /// </summary>
    public class DisconnectArgs : EventArgs
    {
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Thrown when the module has no builder for a form type and tax year.
    /// </summary>
    public class FormTypeNotSupportedException : Exception
    {
    }
}
