using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Record of one mail item applied to the host's data.
    /// </summary>
    public class MailLogEntry
    {
        public int ID { get; set; }
        public FormCategory Category { get; set; }
        public string AppliedBy { get; set; }
        public DateTime AppliedDate { get; set; }
        public string TaxYearEnd { get; set; }
        public long EmployeeReference { get; set; }
        public string WorksNumber { get; set; }
        public string PayrollID { get; set; }
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string Nino { get; set; }
        public string OldNino { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string TaxCode { get; set; }
        public string TaxRegime { get; set; }
        public bool W1M1 { get; set; }
        public string PreviousPay { get; set; }
        public string PreviousTax { get; set; }
        public string PlanType { get; set; }
        public DateTime LoanStartDate { get; set; }
        public bool LoanStartDateSpecified { get; set; }
        public DateTime LoanStopDate { get; set; }
        public bool LoanStopDateSpecified { get; set; }

        /// <summary>
        /// Forenames and surname joined by a space.
        /// </summary>
        public string Fullname
        {
            get { return (Forenames + " " + Surname).Trim(); }
        }
    }

    /// <summary>
    /// The mail log file of one company.
    /// </summary>
    public class MailLog
    {
        public MailLog()
        {
            Entries = new List<MailLogEntry>();
        }

        public string CompanyId { get; set; }
        public List<MailLogEntry> Entries { get; set; }
    }

    /// <summary>
    /// The log of mail items applied to the host's data.
    /// </summary>
    public interface IMailLogManager
    {
        List<MailLogEntry> LogEntries { get; }
        bool AddMail(List<IMailActionResult> appliedMailResults);
        bool DeleteMail(List<MailLogEntry> mailItems);
    }
}
