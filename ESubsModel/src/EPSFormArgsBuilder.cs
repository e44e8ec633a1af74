/*
 * Copies the final-submission flags and two display strings from EPSData into the arguments raised
 * when the EPS form is built, using "n/a" for an optional section that is absent.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public static class EPSFormArgsBuilder
    {
        private const string NotApplicable = "n/a";

        public static void FillBuildFormCompleteArgs(EPSBuildFormCompleteArgs args, EPSData epsData, bool paymentForPeriodIncluded)
        {
            args.FinalSubmissionCeased = epsData.FinalSubmission.FinalSubmissionSchemeCeased;
            args.FinalSubmissionForYear = epsData.FinalSubmission.FinalSubmissionForYear;
            args.PaymentForPeriod = paymentForPeriodIncluded;

            // A null EmploymentAllowance gives "n/a"; otherwise On chooses "Yes" or "No".
            args.EmploymentAllowanceIndicator = GetEmploymentAllowanceIndicatorText(epsData);
            args.ApprenticeshipLevyYTD = GetApprenticeshipLevyYTD(epsData);
        }

        private static string GetEmploymentAllowanceIndicatorText(EPSData data)
        {
            if (data.EmploymentAllowance != null)
            {
                return data.EmploymentAllowance.On ? "Yes" : "No";
            }

            return NotApplicable;
        }

        private static string GetApprenticeshipLevyYTD(EPSData data)
        {
            if (data.ApprenticeshipLevyData != null)
            {
                // MonetaryCalculator rounds the levy to whole pounds, and the result is shown with
                // two decimals, so a rounded 1235 becomes "1235.00" with the current culture's
                // decimal separator.
                return MonetaryCalculator.ToNearestWholePound(data.ApprenticeshipLevyData.LevyDueYTD).ToString("F2");
            }

            return NotApplicable;
        }
    }
}
