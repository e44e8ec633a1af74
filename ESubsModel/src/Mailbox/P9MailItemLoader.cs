/*
 * Converts a P9 coding notice element into a P9MailItem holding the employee's name, identifiers
 * and new tax code, with a subject line built by the base class helper.
 */
using System;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class P9MailItemLoader : MailItemLoader
    {
        public P9MailItemLoader()
        {}
        public P9MailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {}

        public override string Category { get { return "P9"; } }
        
        protected override MailItem LoadData(XmlElement xmlElement)
        {
            P9.CodingNoticeP9 codingNotice = XmlUtilities.FromXmlElement<P9.CodingNoticeP9>(xmlElement);

            P9MailItem data = new P9MailItem();

            data.IssueDate = codingNotice.IssueDate;
            data.ID = Convert.ToInt32(codingNotice.SequenceNumber);

            data.TaxYearEnd = codingNotice.TaxYearEnd;

            data.Title = codingNotice.Name.Title;
            data.Forename1 = GetForenames(codingNotice.Name.Forename)[0];
            data.Forename2 = GetForenames(codingNotice.Name.Forename)[1];
            data.Surname = codingNotice.Name.Surname;
            data.NINumber = codingNotice.NINO;
            data.WorksNumber = codingNotice.WorksNumber;

            data.NewTaxCode = codingNotice.CodingUpdate.TaxCode.Value;
            // This flag records whether the week1/month1 indicator was specified, not the
            // indicator's own value.
            data.NewTaxCodeW1M1 = codingNotice.CodingUpdate.TaxCode.Week1Month1IndicatorSpecified;
            data.NewTaxRegimeSpecified = codingNotice.CodingUpdate.TaxCode.TaxRegimeSpecified;
            // -1 marks an absent regime, with NewTaxRegimeSpecified false alongside it, so readers
            // should check the flag first.
            data.NewTaxRegime = codingNotice.CodingUpdate.TaxCode.TaxRegimeSpecified ? (int)codingNotice.CodingUpdate.TaxCode.TaxRegime : -1;
            data.EffectiveDate = codingNotice.EffectiveDate;

            // Only the first forename goes into the subject, for example "Notice of coding - P9 -
            // Mr A B - X1".
            data.Subject = GetSubjectForEmployee("Notice of coding - P9", data.Title, data.Forename1, data.Surname, data.NINumber);

            return data;
        }
    }
}
