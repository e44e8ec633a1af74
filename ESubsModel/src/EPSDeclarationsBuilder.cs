/*
 * Turns the employer's yes/no declaration answers into the schema object for a payment-summary
 * return, but only for a final submission. EPSDeclarationsBuilder emits the EPS schema type and
 * also requires ResponsesIncluded. EPSDeclarationsBuilder_2013 emits the RTI schema type whenever
 * the submission is final for the year or because the scheme ceased. Both return null when no
 * declarations belong in the message. Both hand their result back through IEPSDeclarationsBuilder
 * as object, so a caller can pick a builder per schema version. Every flag maps true to Item1 and
 * false to Item0.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSDeclarationsBuilder : IEPSDeclarationsBuilder
    {
        /// <summary>
        /// Returns null unless the submission is final and responses are included. finalSubmission
        /// must never be null. declarations is read only inside the guarded branch, so it may be
        /// null when neither final flag is set.
        /// </summary>
        public object Build(RTIFinalSubmission finalSubmission, RTIDeclarations declarations)
        {
            EPS.EPSQuestionsAndDeclarations questionsAndDeclarations = null;

            // Either final flag qualifies; for example, FinalSubmissionForYear false with
            // FinalSubmissionSchemeCeased true still goes on to the ResponsesIncluded check.
            if (finalSubmission.FinalSubmissionForYear || finalSubmission.FinalSubmissionSchemeCeased)
            {
                if (finalSubmission.ResponsesIncluded)
                {
                    questionsAndDeclarations = new EPS.EPSQuestionsAndDeclarations()
                    {
                        ExpensesVouchersOrBenefitsFromOthers = declarations.ExpensesVouchersOrBenefitsFromOthers ? EPS.EPS_YesNoType.Item1 : EPS.EPS_YesNoType.Item0,
                        FreeOfTaxPaymentsMadeToEmployee = declarations.FreeOfTaxPaymentsMadeToEmployee ? EPS.EPS_YesNoType.Item1 : EPS.EPS_YesNoType.Item0,
                        P11DFormsDue = declarations.P11DFormsDue ? EPS.EPS_YesNoType.Item1 : EPS.EPS_YesNoType.Item0,
                        PayToSomeoneElse = declarations.PayToSomeoneElse ? EPS.EPS_YesNoType.Item1 : EPS.EPS_YesNoType.Item0,
                        PersonEmployedOutsideUKWorkedFor30DaysOrMore = declarations.PersonEmployedOutsideUKWorkedFor30DaysOrMore ? EPS.EPS_YesNoType.Item1 : EPS.EPS_YesNoType.Item0,
                        ServiceCompany = declarations.ServiceCompany ? EPS.EPS_YesNoType.Item1 : EPS.EPS_YesNoType.Item0
                    };
                }
            }

            return questionsAndDeclarations;
        }
    }

    public class EPSDeclarationsBuilder_2013 : IEPSDeclarationsBuilder
    {
        /// <summary>
        /// This builder does not consult ResponsesIncluded, so any final submission yields a fully
        /// populated object, and decs must then be non-null.
        /// </summary>
        public RTI.RTIEmployerPaymentSummaryQuestionsAndDeclarations Build(RTIFinalSubmission finalSubmission, RTIDeclarations decs)
        {
            RTI.RTIEmployerPaymentSummaryQuestionsAndDeclarations declarations = null;

            bool finalSubmissionSchemeCeased = finalSubmission.FinalSubmissionSchemeCeased;

            if (finalSubmission.FinalSubmissionForYear || finalSubmissionSchemeCeased)
            {
                declarations = BuildDeclarations(decs);
            }

            return declarations;
        }

        /// <summary>
        /// The explicit interface implementation gives callers holding IEPSDeclarationsBuilder the
        /// typed RTI object as object, while direct callers keep the strong type.
        /// </summary>
        object IEPSDeclarationsBuilder.Build(RTIFinalSubmission finalSubmission, RTIDeclarations declarations)
        {
            return Build(finalSubmission, declarations);
        }

        /// <summary>
        /// Each of the six answers goes through its own helper, so a new declaration must be added
        /// both as a helper and as an entry in this initializer.
        /// </summary>
        private RTI.RTIEmployerPaymentSummaryQuestionsAndDeclarations BuildDeclarations(RTIDeclarations declarations)
        {
            return new RTI.RTIEmployerPaymentSummaryQuestionsAndDeclarations()
            {
                ExpensesVouchersOrBenefitsFromOthers = BuildVouchersOrBenefits(declarations),
                FreeOfTaxPaymentsMadeToEmployee = BuildFreeOfTaxPaymentsMadeToEmployee(declarations),
                P11DFormsDue = BuildP11DFormsDue(declarations),
                PayToSomeoneElse = BuildPayToSomeoneElse(declarations),
                PersonEmployedOutsideUKWorkedFor30DaysOrMore = BuildPersonEmployedOutsideUKWorkedFor30DaysOrMore(declarations),
                ServiceCompany = BuildServiceCompany(declarations)
            };
        }

        /// <summary>
        /// The helpers below share one shape: a false flag returns Item0 and a true flag returns
        /// Item1.
        /// </summary>
        private RTI.RTI_YesNoType BuildServiceCompany(RTIDeclarations declarations)
        {
            if (!declarations.ServiceCompany)
            {
                return RTI.RTI_YesNoType.Item0;
            }
            return RTI.RTI_YesNoType.Item1;
        }

        private RTI.RTI_YesNoType BuildPersonEmployedOutsideUKWorkedFor30DaysOrMore(RTIDeclarations declarations)
        {
            if (!declarations.PersonEmployedOutsideUKWorkedFor30DaysOrMore)
            {
                return RTI.RTI_YesNoType.Item0;
            }
            return RTI.RTI_YesNoType.Item1;
        }

        private RTI.RTI_YesNoType BuildPayToSomeoneElse(RTIDeclarations declarations)
        {
            if (!declarations.PayToSomeoneElse)
            {
                return RTI.RTI_YesNoType.Item0;
            }
            return RTI.RTI_YesNoType.Item1;
        }

        private RTI.RTI_YesNoType BuildP11DFormsDue(RTIDeclarations declarations)
        {
            if (!declarations.P11DFormsDue)
            {
                return RTI.RTI_YesNoType.Item0;
            }
            return RTI.RTI_YesNoType.Item1;
        }

        private RTI.RTI_YesNoType BuildFreeOfTaxPaymentsMadeToEmployee(RTIDeclarations declarations)
        {
            if (!declarations.FreeOfTaxPaymentsMadeToEmployee)
            {
                return RTI.RTI_YesNoType.Item0;
            }
            return RTI.RTI_YesNoType.Item1;
        }

        private static RTI.RTI_YesNoType BuildVouchersOrBenefits(RTIDeclarations declarations)
        {
            if (!declarations.ExpensesVouchersOrBenefitsFromOthers)
            {
                return RTI.RTI_YesNoType.Item0;
            }
            return RTI.RTI_YesNoType.Item1;
        }
    }
}
