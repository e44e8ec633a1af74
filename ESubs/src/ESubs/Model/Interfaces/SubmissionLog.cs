using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The submission log file of one company.
    /// </summary>
    public class SubmissionLog
    {
        public SubmissionLog()
        {
            Entries = new List<SubmissionStateData>();
        }

        public string CompanyId { get; set; }

        /// <summary>
        /// Set when the 2015/16 EPS issue was found in this company's log.
        /// </summary>
        public bool EPSIssue2015_2016 { get; set; }

        public List<SubmissionStateData> Entries { get; set; }
    }
}
