/*
 * Checks a starter block of an employment and adds errors for the employee described by the
 * caller. Apart from its first two lines, each rule applies only when a start date is given. The
 * rules compare the start date with today, and weigh the starting declaration, seconded status and
 * occupational pension against each other. The caller passes whether an occupational pension block
 * is present. PensionValueGreaterThanZero checks only the amount.
 */
using System.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentStarterValidator_2014 : IEYUEmploymentStarterValidator
    {
        /// <summary>
        /// occPenInd defaults to false when the caller leaves it out.
        /// </summary>
        public void Validate(EYU.EarlierYearUpdateEmployeeEmploymentStarter starter, IValidationResults validationResults, string employeeDescription, bool occPenInd = false)
        {
            if (starter == null) return;

            // A start date exactly 30 days after DateCalculator.Today passes; a later one fails.
            if (starter.StartDateSpecified && starter.StartDate > DateCalculator.Today.AddDays(30))
            {
                validationResults.AddError("The employee start date must be no later than 30 days from the current date.", employeeDescription);
            }
            
            // if start declaration is specified, check for occPen and pension amount greater than 0
            if (starter.StartDateSpecified && starter.StartDecSpecified)
            {
                if (occPenInd == true)
                {
                    if (PensionValueGreaterThanZero(starter))
                    {
                        validationResults.AddError("You cannot complete a starting declaration if both the occupational pension indicator and annual pension amount are present.", employeeDescription);
                    }
                }
            }
            
            // if start declaration is not specified and there is no seconded status and pension amount not greater than 0
            if (starter.StartDateSpecified && starter.StartDecSpecified == false)
            {
                // Example: a start date with no declaration, no seconded status and a pension
                // amount of 0 gives this error.
                if (starter.Seconded == null && PensionValueGreaterThanZero(starter) == false)
                {
                    validationResults.AddError("If start date is completed, at least one of a starting declaration or a seconded status must be present or annual pension amount must be greater than zero. Please check.", employeeDescription);
                }
            }

            if (starter.StartDateSpecified && starter.StartDecSpecified == false)
            {
                // This reaches an error only when a positive pension amount is present but
                // occPenInd is false.
                if (starter.Seconded == null && PensionValueGreaterThanZero(starter) == true)
                {
                    if (occPenInd == false)
                    {
                        validationResults.AddError("You must complete a starting declaration if start date is present, unless there is a seconded status, or both the occupational pension indicator and annual pension amount. Please check.", employeeDescription);
                    }
                }
            }

            // final checks
            if (starter.StartDateSpecified)
            {
                if (starter.Seconded != null)
                {
                    // The EEA citizen flag needs an accommodation status, which is read here from
                    // ItemSpecified.
                    if (starter.Seconded.EEACitizenSpecified && !starter.Seconded.ItemSpecified)
                    {
                        validationResults.AddError("If EEA Citizen is selected you must also select an Accommodation Status.", employeeDescription);
                    }
                }

                //  can't have seconded and start decl
                if (starter.StartDecSpecified && starter.Seconded != null)
                {
                    validationResults.AddError("You cannot complete a starting declaration if a seconded status is present.", employeeDescription);
                }
            }
        }

        private bool PensionValueGreaterThanZero(EYU.EarlierYearUpdateEmployeeEmploymentStarter starter)
        {
            // A missing pension block counts as zero, so the rules above treat it like an amount
            // of 0.
            if (starter.OccPension == null) return false;
            
            // Only the amount is checked, not the indicator
            return starter.OccPension.Amount > 0;
        }
    }
}
