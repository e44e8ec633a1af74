namespace ESubs.Model
{
    using System.Collections.Generic;
    using Interfaces;

    /// <summary>
    /// For testing the Model classes.
    /// </summary>
    public class SubmissionLogManagerNull : ISubmissionLogManager
    {
        /// <summary>
        /// Gets or sets the Full path and filename for the log file.
        /// </summary>
        public string LogFilePath { get; set; }
        
        /// <summary>
        /// Gets an empty list
        /// </summary>
        public List<SubmissionStateData> LogEntries
        {
            get
            {
                // A fresh empty list is built on every read, so the log always appears empty and
                // nothing added through it is kept.
                return new List<SubmissionStateData>();
            }
        }

        /// <summary>
        /// Returns empty LogDetails
        /// </summary>
        /// <param name="logEntry">not used here.</param>
        /// <returns>a LogDetails</returns>
        public ILogDetails ReadLogDetails(SubmissionStateData logEntry)
        {
            // FPS details are returned whatever the form type of the entry.
            return new FPSLogDetails();
        }

        /// <summary>
        /// Method returs OK every time
        /// </summary>
        /// <param name="submissionState">not used here</param>
        /// <returns>OK</returns>
        public SubmissionResult ReconnectSubmission(SubmissionStateData submissionState)
        {
            // Always OK, so callers always take the success path.
            return SubmissionResult.OK;
        }

        /// <summary>
        /// Update a log Entry.
        /// </summary>
        /// <param name="submissionState">not used here</param>
        /// <returns>true all the time.</returns>
        public bool UpdateSubmission(SubmissionStateData submissionState)
        {
            return true;
        }

        /// <summary>
        /// Delete a list of Submissions.
        /// </summary>
        /// <param name="submissions">not used here.</param>
        /// <returns>true all the time.</returns>
        public bool DeleteSubmissions(List<SubmissionStateData> submissions)
        {
            return true;
        }

        /// <summary>
        /// Determine if the submission past its expiry date
        /// </summary>
        /// <param name="submissionState">not used here.</param>
        /// <returns>false all the time.</returns>
        public bool IsPastGatewayExpiryDate(SubmissionStateData submissionState)
        {
            // Never expired, so no submission is ever treated as past the gateway expiry date.
            return false;
        }

        /// <summary>
        /// Add a new enrty to the log.
        /// </summary>
        /// <param name="submission">not used here.</param>
        /// <returns>true all the time.</returns>
        public bool AddSubmission(SubmissionStateData submission)
        {
            // The entry goes into a list that is dropped straight away, so later reads of
            // LogEntries stay empty.
            LogEntries.Add(submission);
            return true;
        }

        /// <summary>
        /// Save the log to a xml file.
        /// </summary>
        /// <returns>true all the time.</returns>
        public bool SaveToFile()
        {
            // Reports success without writing anything.
            return true;
        }
    }
}
