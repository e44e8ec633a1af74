/*
 * Copies the EPS flags and values from the build-form arguments onto read-only properties for the
 * EPS information page. The base class supplies the company and tax details and calls
 * SetDerivedData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
    public class InformationEPSViewModel : InformationViewModel<EPSBuildFormCompleteArgs>
    {
        #region Properties

        public bool PaymentForPeriod { get; private set; }
        public bool FinalSubmissionForYear { get; private set; }
        public bool FinalSubmissionSchemeCeased { get; private set; }
        public string EmploymentAllowanceIndicator { get; private set; }
        public string ApprenticeshipLevyYTD { get; private set; }

        #endregion

        #region Implementation

        protected override void SetDerivedData(EPSBuildFormCompleteArgs args)
        {
            PaymentForPeriod = args.PaymentForPeriod;
            FinalSubmissionForYear = args.FinalSubmissionForYear;
            // The source flag is named FinalSubmissionCeased on the arguments.
            FinalSubmissionSchemeCeased = args.FinalSubmissionCeased;
            EmploymentAllowanceIndicator = args.EmploymentAllowanceIndicator;
            ApprenticeshipLevyYTD = args.ApprenticeshipLevyYTD;
        }

        #endregion
    }
}
