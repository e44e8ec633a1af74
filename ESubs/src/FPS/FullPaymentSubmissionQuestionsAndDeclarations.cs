/*
 * Holds six FullPaymentSubmission_YesNoType answers as child elements in namespace "FPS" for
 * XmlSerializer; with no Specified flags, each is always written, in declaration order, taking the
 * enum's zero value when unassigned.
 */
namespace FPS {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionQuestionsAndDeclarations {
        public FullPaymentSubmission_YesNoType FreeOfTaxPaymentsMadeToEmployee { get; set; }
        public FullPaymentSubmission_YesNoType ExpensesVouchersOrBenefitsFromOthers { get; set; }
        public FullPaymentSubmission_YesNoType PersonEmployedOutsideUKWorkedFor30DaysOrMore { get; set; }
        public FullPaymentSubmission_YesNoType PayToSomeoneElse { get; set; }
        public FullPaymentSubmission_YesNoType P11DFormsDue { get; set; }
        public FullPaymentSubmission_YesNoType ServiceCompany { get; set; }
    }
}
