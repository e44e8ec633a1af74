/*
 * Turns a P6 or P6B coding notice XML element into a P6MailItem for the mailbox, under the
 * category "P6". LoadData deserializes the element and copies identity and tax code details. It
 * records absent optional values with flags and -1 sentinels, then builds the item's subject.
 */
using System;

namespace ESubs.Model.Mailbox
{
    public class P6MailItemLoader : MailItemLoader
    {
        public P6MailItemLoader()
        {
        }

        public P6MailItemLoader(IMailItemLogger mailItemLogger)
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
            get { return "P6"; }
        }

        /// <summary>
        /// The element must deserialize with Name and CodingUpdate.TaxCode present, since they are
        /// read without null checks.
        /// </summary>
        protected override ESubs.Model.Interfaces.Mailbox.MailItem LoadData(System.Xml.XmlElement xmlElement)
        {
            P6.CodingNoticesP6P6B p6 = XmlUtilities.FromXmlElement<P6.CodingNoticesP6P6B>(xmlElement);

            // ID is the sequence number converted to int. GetForenames is indexed at 0 and 1, so
            // it must return at least two entries. FormType Item1 maps to P6 and any other value
            // to P6B. NewTaxCodeW1M1 takes the indicator's specified flag, not an indicator value.
            // A missing tax regime becomes -1, and missing previous pay or tax becomes -1 with the
            // Has flag false; e.g. no TotalPreviousPay gives HasPreviousPay false and PreviousPay
            // -1.
            ESubs.Model.Interfaces.Mailbox.P6MailItem item = new ESubs.Model.Interfaces.Mailbox.P6MailItem()
                                           {
                                               IssueDate = p6.IssueDate,
                                               ID = Convert.ToInt32(p6.SequenceNumber),
                                               TaxYearEnd = p6.TaxYearEnd,
                                               Title = p6.Name.Title,
                                               Forename1 = GetForenames(p6.Name.Forename)[0],
                                               Forename2 = GetForenames(p6.Name.Forename)[1],
                                               Surname = p6.Name.Surname,
                                               NINumber = p6.NINO,
                                               WorksNumber = p6.WorksNumber,
                                               EffectiveDate = p6.EffectiveDate,
                                               Type = (p6.FormType == P6.CodingNoticesP6P6BFormType.Item1 ? ESubs.Model.Interfaces.Mailbox.P6MailItem.P6FormType.P6 : ESubs.Model.Interfaces.Mailbox.P6MailItem.P6FormType.P6B),
                                               NewTaxCode = p6.CodingUpdate.TaxCode.Value,
                                               NewTaxCodeW1M1 = p6.CodingUpdate.TaxCode.Week1Month1IndicatorSpecified,
                                               NewTaxRegimeSpecified = p6.CodingUpdate.TaxCode.TaxRegimeSpecified,
                                               NewTaxRegime = (p6.CodingUpdate.TaxCode.TaxRegimeSpecified ? (int) p6.CodingUpdate.TaxCode.TaxRegime : -1),
                                               HasPreviousPay = (p6.CodingUpdate.TotalPreviousPay != null),
                                               PreviousPay = (p6.CodingUpdate.TotalPreviousPay != null ? p6.CodingUpdate.TotalPreviousPay.Value : decimal.MinusOne),
                                               HasPreviousTax = (p6.CodingUpdate.TotalPreviousTax != null),
                                               PreviousTax = (p6.CodingUpdate.TotalPreviousTax != null ? p6.CodingUpdate.TotalPreviousTax.Value : decimal.MinusOne)
                                           };
            // Set after the initializer because it reads the item's already mapped name and NI
            // number.
            item.Subject = GetSubjectForEmployee("Notice of coding - P6 / P6B", item.Title, item.Forename1, item.Surname, item.NINumber);
            return item;
        }
        #endregion
    }
}
