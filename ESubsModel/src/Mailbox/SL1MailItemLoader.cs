/*
 * Converts a student loan start element into an SL1MailItem holding the employee's details, loan
 * start date and plan type, with a subject built by the base class helper.
 */
using System;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class SL1MailItemLoader : MailItemLoader
    {
        public SL1MailItemLoader()
        {}
        public SL1MailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {}

        public override string Category { get { return "SL1"; } }
        
        protected override MailItem LoadData(XmlElement xmlElement)
        {
            SL1.StudentLoanStart sl1 = XmlUtilities.FromXmlElement<SL1.StudentLoanStart>(xmlElement);

            SL1MailItem data = new SL1MailItem();

            data.IssueDate = sl1.IssueDate;
            data.ID = Convert.ToInt32(sl1.SequenceNumber);

            data.TaxYearEnd = sl1.TaxYearEnd;

            data.Title = sl1.Name.Title;
            data.Forename1 = GetForenames(sl1.Name.Forename)[0];
            data.Forename2 = GetForenames(sl1.Name.Forename)[1];
            data.Surname = sl1.Name.Surname;
            data.NINumber = sl1.NINO;
            data.WorksNumber = sl1.WorksNumber;

            data.LoanStartDate = sl1.LoanStartDate;
            data.PlanTypeSpecified = sl1.PlanTypeSpecified;
            // -1 marks an absent plan type, with PlanTypeSpecified false alongside it; otherwise
            // the plan type's numeric value is stored.
            data.PlanType = sl1.PlanTypeSpecified ? (int)sl1.PlanType : -1;

            // The subject uses only the first forename, for example "Student Loans - Form SL1 - Mr
            // A B - X1".
            data.Subject = GetSubjectForEmployee("Student Loans - Form SL1", data.Title, data.Forename1, data.Surname, data.NINumber);

            return data;
        }
    }
}
