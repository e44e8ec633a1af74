/*
 * Chooses the schema year for a payment summary. When not reconnecting, month-12 payment data sent
 * in tax month 1 is moved back one tax year.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSFormBuilderProxy : FormBuilderProxy
    {
        public override int GetSchemaYear(ISubmissionData submissionData)
        {
            if (!submissionData.Reconnecting && submissionData.ClientData.EPSData.PaymentData != null &&
                submissionData.ClientData.EPSData.PaymentData.TaxMonth == 12 &&
                DateCalculator.GetTaxMonth(submissionData.PertainsToDate) == 1)
            {
                // The decrement changes the client data itself, so form-specific data is reloaded
                // for the earlier year. The value returned below is the updated year.
                submissionData.ClientData.PertainsToYearEnd--;
                submissionData.ClientData.ReloadFormSpecificData();
            }

            return submissionData.ClientData.PertainsToYearEnd;
        }
    }
}
