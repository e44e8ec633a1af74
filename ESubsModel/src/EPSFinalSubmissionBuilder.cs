/*
 * Builds the final-submission part of a payment summary in two schema forms.
 * EPSFinalSubmissionBuilder supplies the element factory to the generic RTIFinalSubmissionBuilder
 * base and uses that base for its public entry point. EPSFinalSubmissionBuilder_2013 makes the
 * decision itself and returns null unless the return is final for the year or because the scheme
 * ceased. In both, the yes-type values are fixed at Item0, and the *Specified flags decide which
 * elements XmlSerializer writes.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSFinalSubmissionBuilder : RTIFinalSubmissionBuilder<EPS.EPSFinalSubmission>, IEPSFinalSubmissionBuilder
    {
        /// <summary>
        /// A DateTime.MinValue date means there is no cessation date: DateSchemeCeasedSpecified is
        /// then false, so the date element is left out even though its value is set.
        /// </summary>
        protected override EPS.EPSFinalSubmission Build(bool finalForYear, bool schemeCeased, string econ, DateTime dtSchemeCeased)
        {
            return new EPS.EPSFinalSubmission
            {
                BecauseSchemeCeasedSpecified = schemeCeased,
                BecauseSchemeCeased = EPS.EPS_YesType.Item0,
                ForYearSpecified = finalForYear,
                ForYear = EPS.EPS_YesType.Item0,
                DateSchemeCeased = dtSchemeCeased,
                DateSchemeCeasedSpecified = (dtSchemeCeased != DateTime.MinValue)
            };
        }

        /// <summary>
        /// Exposes the base class's Build through the non-generic interface and returns its result
        /// as object.
        /// </summary>
        public object Build(RTIFinalSubmission finalSubmission)
        {
            return base.Build(finalSubmission);
        }
    }

    public class EPSFinalSubmissionBuilder_2013 : IEPSFinalSubmissionBuilder
    {
        public RTI.RTIEmployerPaymentSummaryFinalSubmission Build(RTIFinalSubmission data)
        {
            RTI.RTIEmployerPaymentSummaryFinalSubmission finalSubmission = null;

            bool finalSubmissionForYear = data.FinalSubmissionForYear;
            bool finalSubmissionSchemeCeased = data.FinalSubmissionSchemeCeased;

            // With scheme ceased true and for-year false, the object has ForYearSpecified false,
            // so only BecauseSchemeCeased and the ECON are written; with both flags false the
            // caller gets null.
            if (finalSubmissionForYear || finalSubmissionSchemeCeased)
            {
                finalSubmission = BuildFinalSubmission(finalSubmissionForYear, finalSubmissionSchemeCeased, data.ECON);
            }

            return finalSubmission;
        }

        private RTI.RTIEmployerPaymentSummaryFinalSubmission BuildFinalSubmission(bool finalForYear, bool schemeCeased, string econ)
        {
            return new RTI.RTIEmployerPaymentSummaryFinalSubmission()
            {
                BecauseSchemeCeasedSpecified = schemeCeased,
                BecauseSchemeCeased = RTI.RTI_YesType.Item0,
                ForYearSpecified = finalForYear,
                ForYear = RTI.RTI_YesType.Item0,
                ECON = econ
            };
        }

        object IEPSFinalSubmissionBuilder.Build(RTIFinalSubmission data)
        {
            return Build(data);
        }
    }
}
