/*
 * Builds a PGL2 mail item from a postgraduate loan stop XML element, copying the name, NINO, works
 * number, tax year end and loan stop date. It then sets a subject built from those fields.
 */
using System;
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class PGL2MailItemLoader : MailItemLoader
    {
        #region Constructors

        public PGL2MailItemLoader() { }
        public PGL2MailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {
        }

        #endregion

        public override string Category
        {
            get { return "PGL2"; }
        }

        protected override MailItem LoadData(XmlElement xmlElement)
        {
            // Convert.ToInt32 turns the sequence number into the ID and throws for a value it
            // cannot convert. The forename at index 1 is read, so GetForenames must return at
            // least two entries.
            var mailItem = XmlUtilities.FromXmlElement<PGL2.PostgraduateLoanStop>(xmlElement);
            var postgraduateMailItem = new PGL2MailItem
            {
                IssueDate = mailItem.IssueDate,
                ID = Convert.ToInt32(mailItem.SequenceNumber),
                TaxYearEnd = mailItem.TaxYearEnd,
                Title = mailItem.Name.Title,
                Forename1 = GetForenames(mailItem.Name.Forename)[0],
                Forename2 = GetForenames(mailItem.Name.Forename)[1],
                Surname = mailItem.Name.Surname,
                NINumber = mailItem.NINO,
                WorksNumber = mailItem.WorksNumber,
                LoanStopDate = mailItem.LoanStopDate
            };

            // This is built after the initializer, from the title, first forename, surname and
            // NINO assigned there.
            postgraduateMailItem.Subject = GetSubjectForEmployee("Postgraduate Loans - Form PGL2", postgraduateMailItem.Title, postgraduateMailItem.Forename1, postgraduateMailItem.Surname, postgraduateMailItem.NINumber);
            return postgraduateMailItem;
        }
    }
}
