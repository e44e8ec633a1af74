/*
 * Checks the starter block of one employment against the occupational pension indicator passed in
 * by the caller. With a start date, it checks how far ahead the date is and which mix of starting
 * declaration, seconded status and pension amount is present. Without a start date, it requires at
 * least one other starter item. Seconded data is checked in both cases, and each rule adds its own
 * error, so one starter can produce several.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentStarterValidator_2017 : IFPSEmploymentStarterValidator
    {
        public void Validate(FPS.FullPaymentSubmissionEmployeeEmploymentStarter starter, IValidationResults validationResults, string employeeDescription,bool occPenInd=false)
        {
            if (starter != null)
            {
                if (starter.StartDateSpecified)
                {
                    // A start date more than 30 days after DateCalculator.Today fails; this check
                    // is independent of the combination rules below.
                    if (starter.StartDate > DateCalculator.Today.AddDays(30))
                    {
                        validationResults.AddError("The employee start date must be no later than 30 days from the current date.", employeeDescription);
                    }

                    // This block and the next one split on the same condition, indicator set and
                    // pension above zero, so a declared starter gets at most one of these two
                    // errors.
                    if (starter.StartDecSpecified)
                    {
                        if (occPenInd && PensionValueGreaterThanZero(starter))
                        {
                            validationResults.AddError("You cannot complete a starting declaration if both the occupational pension indicator and annual pension amount are present.", employeeDescription);
                        }
                    }

                    if (starter.StartDecSpecified)
                    {
                        if (!occPenInd || !PensionValueGreaterThanZero(starter))
                        {
                            if (starter.Seconded != null)
                            {
                                validationResults.AddError("You cannot complete a starting declaration if a seconded status is present.", employeeDescription);
                            }
                        }
                    }

                    // These two rules split on whether the pension is above zero. Example: no
                    // declaration, no seconded status, pension 100 and the indicator set give no
                    // error; the same without the indicator gives the second error; pension 0
                    // gives the first.
                    if (!starter.StartDecSpecified && starter.Seconded == null && !PensionValueGreaterThanZero(starter))
                    {
                        validationResults.AddError("If start date is completed, at least one of a starting declaration or a seconded status must be present or annual pension amount must be greater than zero. Please check.", employeeDescription);
                    }

                    if (!starter.StartDecSpecified && starter.Seconded == null && PensionValueGreaterThanZero(starter) && !occPenInd)
                    {
                        validationResults.AddError("You must complete a starting declaration if start date is present, unless there is a seconded status, or both the occupational pension indicator and annual pension amount. Please check.", employeeDescription);
                    }

                    if (starter.Seconded != null && starter.Seconded.EEACitizenSpecified)
                    {
                        if (starter.Seconded.ItemSpecified == false)
                        {
                            validationResults.AddError("If EEA Citizen is selected you must also select an Accommodation Status.", employeeDescription);
                        }
                    }
                }
                else if (!starter.StartDecSpecified && !starter.StudentLoanSpecified && starter.Seconded == null && starter.OccPension == null)
                {
                    validationResults.AddError("If starter information is present, you must enter a start date, starting declaration, student loan indicator, seconded status or occupational pension indicator.",
                                               employeeDescription);
                }

                if (starter.Seconded != null)
                {
                    // Runs whether or not a start date was given, so a seconded block missing both
                    // values adds this error alongside any errors above.
                    if (!starter.Seconded.EPM6Specified && starter.Seconded.ItemSpecified == false)
                    {
                        validationResults.AddError("If an employee is seconded, you must specify one of 'intend to stay in UK for 183 days or more', 'intend to stay in UK for less than 183 days', 'intend to work in and out of the UK' or this is an EPM 6 scheme.", employeeDescription);
                    }
                }
            }
        }

        private bool PensionValueGreaterThanZero(FPS.FullPaymentSubmissionEmployeeEmploymentStarter starter)
        {
            // A null OccPension block counts as no pension.
            return starter.OccPension != null && starter.OccPension.Amount > 0;
        }
    }
}
