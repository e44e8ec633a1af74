/*
 * Loads the EPS envelope against the 2015 schema data and records only RelatedTaxYear and the
 * employment allowance indicator. Every other EPSLogDetails field keeps its default, and nothing
 * is set when the envelope has no EmployerPaymentSummary.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSEmpAllowanceFileLoader_2015 : SubmissionFileLoader<EPSLogDetails>
    {
        public EPSEmpAllowanceFileLoader_2015()
            : base(Xml.EPSSchemaData2015)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            EPS.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<EPS.IRenvelope>(message.Body.Any[0]);
            var summary = envelope.EmployerPaymentSummary;
            if (summary != null)
            {
                logDetails.RelatedTaxYear = summary.RelatedTaxYear;
                logDetails.EmploymentAllowance = BuildEmploymentAllowance(summary);
            }
        }

        /// <summary>
        /// Null when EmpAllceInd was absent from the XML; otherwise On is true only for Item1, and
        /// any other value gives false.
        /// </summary>
        private EPSEmploymentAllowanceIndicator BuildEmploymentAllowance(EPS.EmployerPaymentSummary eps)
        {
            return eps.EmpAllceIndSpecified
                ? new EPSEmploymentAllowanceIndicator
                {
                    On = eps.EmpAllceInd == EPS.EPS_YesNoType.Item1,
                }
                : null;
        }
    }
}
