/*
 * Abstract base for the 2016 EPS loaders and the later loaders that derive from them, holding the
 * schema choice and the apprenticeship levy mapping they share. The parameterless constructor
 * fixes EPSSchemaData2016, and the other lets a subclass pass later schema data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class EPSFileLoader_2016 : SubmissionFileLoader<EPSLogDetails>
    {
        protected EPSFileLoader_2016()
            : base(Xml.EPSSchemaData2016)
        {
        }

        protected EPSFileLoader_2016(SchemaData schemaData)
            : base(schemaData)
        {
        }

        /// <summary>
        /// Returns null without an ApprenticeshipLevy element. TaxMonth is copied as is, while the
        /// levy due and allowance amounts are stored as their ToString text.
        /// </summary>
        protected EPSApprenticeshipLevyLogDetails BuildApprenticeshipLevy(EPS.EmployerPaymentSummary eps)
        {
            if (eps.ApprenticeshipLevy != null)
            {
                var apprenticeshipLevy = eps.ApprenticeshipLevy;
                return new EPSApprenticeshipLevyLogDetails
                           {
                               TaxMonth = apprenticeshipLevy.TaxMonth,
                               YTD = apprenticeshipLevy.LevyDueYTD.ToString(),
                               AnnualAllowance = apprenticeshipLevy.AnnualAllce.ToString()
                           };
            }
            return null;
        }
    }
}
