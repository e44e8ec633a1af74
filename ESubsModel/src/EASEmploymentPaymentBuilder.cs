/*
 * Maps an EAS payment's tax code to the submission's tax code element, rewriting the code "NI" as
 * "NT" and passing any other code through unchanged. The non-cumulative basis is emitted only when
 * the payment flag is set, and its value is then the fixed No member.
 */
using EAS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASEmploymentPaymentBuilder
    {
        public EmployerAlignmentSubmissionEmployeeEmploymentPayment Build(EASEmploymentPayment payment)
        {
            var taxCode = payment.TaxCode;
            if(taxCode == "NI")
            {
                taxCode = "NT";
            }
            var taxCodeSection = new EmployerAlignmentSubmissionEmployeeEmploymentPaymentTaxCode
                                 {
                                     Value = taxCode,
                                     BasisNonCumulativeSpecified = payment.TaxCodeBasisNonCumulative,
                                     BasisNonCumulative = EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp.No
                                 };
            return new EmployerAlignmentSubmissionEmployeeEmploymentPayment {TaxCode = taxCodeSection};
        }
    }
}
