/*
 * Turns a student loan end notice XML element into an SL2MailItem under the category "SL2". It
 * maps the employee's identity fields and the loan stop date, then sets a subject line.
 */
using System;

namespace ESubs.Model.Mailbox
{
    public class SL2MailItemLoader : MailItemLoader
    {
        public SL2MailItemLoader()
        {
        }

        public SL2MailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {
        }

        #region IMailItemLoader Members

        /// <summary>
        /// ServerMailLoader uses this as the registry key and as the category requested from the
        /// connection.
        /// </summary>
        public override string Category
        {
            get { return "SL2"; }
        }

        protected override ESubs.Model.Interfaces.Mailbox.MailItem LoadData(System.Xml.XmlElement xmlElement)
        {
            SL2.StudentLoanEnd sl2 = XmlUtilities.FromXmlElement<SL2.StudentLoanEnd>(xmlElement);

            // Name must be present, and GetForenames must give at least two entries; the sequence
            // number becomes the int ID.
            ESubs.Model.Interfaces.Mailbox.SL2MailItem item = new ESubs.Model.Interfaces.Mailbox.SL2MailItem()
                                            {
                                                IssueDate = sl2.IssueDate,
                                                ID = Convert.ToInt32(sl2.SequenceNumber),
                                                TaxYearEnd = sl2.TaxYearEnd,
                                                Title = sl2.Name.Title,
                                                Forename1 = GetForenames(sl2.Name.Forename)[0],
                                                Forename2 = GetForenames(sl2.Name.Forename)[1],
                                                Surname = sl2.Name.Surname,
                                                NINumber = sl2.NINO,
                                                WorksNumber = sl2.WorksNumber,
                                                LoanStopDate = sl2.StopDate
                                            };
            // Set after the initializer since it reads the mapped name and NI number.
            item.Subject = GetSubjectForEmployee("Student Loans - Form SL2", item.Title, item.Forename1, item.Surname, item.NINumber);
            return item;
        }
        #endregion

    }
}
