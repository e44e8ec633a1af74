/*
 * Checks the de minimis state aid block of an employer payment summary against the employment
 * allowance indicator and against the block's own sector, not-applicable and aid fields. Each
 * broken rule adds one error under the Location label. Validate runs six checks in a fixed
 * sequence and none of them stops the others, so one summary can collect several errors. The two
 * allowance checks mirror each other, and the other four do nothing when the block is null.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSDeMinimisStateAidValidator : IEPSDeMinimisStateAidValidator
    {
        /// <summary>
        /// Label passed with every error this validator adds, so all of its messages are grouped
        /// under one location.
        /// </summary>
        public const string Location = "DeMinimis State Aid";

        public void Validate(EPS.EmployerPaymentSummary employerPaymentSummary, IValidationResults validationResults)
        {
            // Read once for the four checks that look only at the aid block; each of them adds
            // nothing when the block is null.
            EPS.DeMinimisStateAid deMinimisStateAid = employerPaymentSummary.DeMinimisStateAid;

            // These two checks take the whole summary because they compare the block with
            // EmpAllceInd. When the block's presence and a specified Yes disagree, exactly one of
            // them fails.
            ValidateStateAidIsNotNullWhenEmployerAllowanceSpecified(employerPaymentSummary, validationResults);
            ValidateEmployerAllowanceIsSpecifiedIfStateAidIsPresent(employerPaymentSummary, validationResults);          
            ValidateAtLeastOneOptionIsSelected(deMinimisStateAid, validationResults);
            ValidateAidAmountIsProvided(deMinimisStateAid, validationResults);
            ValidateNotApplicable(deMinimisStateAid, validationResults);
            ValidateAidNotPresentWhenNotApplicable(deMinimisStateAid, validationResults);
        }

        /// <summary>
        /// With NA set, any Aid value is an error, whether or not sector flags are also set.
        /// ValidateNotApplicable covers the sector flags for the same case.
        /// </summary>
        private static void ValidateAidNotPresentWhenNotApplicable(EPS.DeMinimisStateAid deMinimisStateAid, IValidationResults validationResults)
        {
            if (deMinimisStateAid != null && deMinimisStateAid.NASpecified)
            {
                if (deMinimisStateAid.Aid != null)
                {
                    validationResults.AddError("Aid must not be present when DeMinimis State Aid is not applicable.", Location);
                }
            }
        }

        /// <summary>
        /// NA combined with any number of the four sector flags is reported once, not once for each
        /// flag.
        /// </summary>
        private static void ValidateNotApplicable(EPS.DeMinimisStateAid deMinimisStateAid, IValidationResults validationResults)
        {
            if (deMinimisStateAid != null && deMinimisStateAid.NASpecified)
            {
                if (deMinimisStateAid.AgriSpecified || deMinimisStateAid.FisheriesAquaSpecified || deMinimisStateAid.IndustSpecified ||
                    deMinimisStateAid.RoadTransSpecified)
                {
                    validationResults.AddError("Sectors must not be selected when not applicable is selected.", Location);
                }              
            }
        }

        /// <summary>
        /// Aid is required only when at least one sector flag is set. A block with only NA set and
        /// no Aid passes here.
        /// </summary>
        private static void ValidateAidAmountIsProvided(EPS.DeMinimisStateAid deMinimisStateAid, IValidationResults validationResults)
        {
            if (deMinimisStateAid != null && deMinimisStateAid.Aid == null)
            {
                if (deMinimisStateAid.AgriSpecified || deMinimisStateAid.FisheriesAquaSpecified || deMinimisStateAid.IndustSpecified || deMinimisStateAid.RoadTransSpecified)
                {
                    validationResults.AddError("Amount of Aid should be present.", Location);
                }
            }
        }

        /// <summary>
        /// Fails for a block that exists with none of the five flags set. A block with only NA set
        /// passes.
        /// </summary>
        private static void ValidateAtLeastOneOptionIsSelected(EPS.DeMinimisStateAid deMinimisStateAid, IValidationResults validationResults)
        {
            if ((deMinimisStateAid != null) && !deMinimisStateAid.AgriSpecified && !deMinimisStateAid.FisheriesAquaSpecified && !deMinimisStateAid.IndustSpecified && !deMinimisStateAid.RoadTransSpecified && !deMinimisStateAid.NASpecified)
            {
                validationResults.AddError("At least one state aid option must be specified.", Location);
            }
        }

        /// <summary>
        /// An unspecified indicator is treated the same as No, so a block with EmpAllceIndSpecified
        /// false produces this error.
        /// </summary>
        private static void ValidateEmployerAllowanceIsSpecifiedIfStateAidIsPresent(EPS.EmployerPaymentSummary employerPaymentSummary, IValidationResults validationResults)
        {
            if (employerPaymentSummary.DeMinimisStateAid != null && (!employerPaymentSummary.EmpAllceIndSpecified ||
                employerPaymentSummary.EmpAllceInd != EPS.EPS_YesNoType.Yes))
            {
                validationResults.AddError("Employment Allowance must be Yes if DeMinimisState Aid is present.", Location);
            }
        }

        /// <summary>
        /// Fires only when the indicator is specified and Yes and no block exists. No, or an
        /// unspecified indicator, with no block gives nothing.
        /// </summary>
        private static void ValidateStateAidIsNotNullWhenEmployerAllowanceSpecified(EPS.EmployerPaymentSummary employerPaymentSummary, IValidationResults validationResults)
        {
            if (employerPaymentSummary.EmpAllceIndSpecified && employerPaymentSummary.EmpAllceInd == EPS.EPS_YesNoType.Yes &&
                employerPaymentSummary.DeMinimisStateAid == null)
            {
                validationResults.AddError("DeMinimisState Aid must be present if Employment Allowance is received.", Location);
            }
        }
    }
}
