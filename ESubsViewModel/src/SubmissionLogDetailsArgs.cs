/*
 * Event data bundling a log entry's company name, submission date, detail record and file path for
 * a listener.
 */
namespace ESubs.ViewModel
{
    using System;

    using ESubs.Model.Interfaces;

    public class SubmissionLogDetailsArgs : EventArgs
    {
        public string CompanyName { get; set; }

        public DateTime SubmitDate { get; set; }

        public ILogDetails LogDetails { get; set; }
        
        public string FilePath { get; set; }
    }
}
