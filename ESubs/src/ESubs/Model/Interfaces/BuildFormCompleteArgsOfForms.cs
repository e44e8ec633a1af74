/*
 * Results of a form build, one class per form kind, each deriving from BuildFormCompleteArgs and
 * adding the employees and totals that form reports. The submitter's BuildFormComplete event is
 * typed to the base class, so a handler must cast to the form's class to read these members.
 */
using System.Collections.ObjectModel;

namespace ESubs.Model.Interfaces
{
    public class FPSBuildFormCompleteArgs : BuildFormCompleteArgs
    {
        public ReadOnlyCollection<FPSEmployeeData> Employees { get; set; }
        /// <summary>
        /// The totals are doubles, so sums of pay figures can carry binary rounding; compare them
        /// with a tolerance, not with ==.
        /// </summary>
        public double TotalPAYELiability { get; set; }
        public double TotalNICLiability { get; set; }
        public double TotalClass1ANICLiability { get; set; }
        public bool FinalSubmissionForYear { get; set; }
        public bool FinalSubmissionCeased { get; set; }
    }

    public class EPSBuildFormCompleteArgs : BuildFormCompleteArgs
    {
        public bool PaymentForPeriod { get; set; }
        public bool FinalSubmissionForYear { get; set; }
        public bool FinalSubmissionCeased { get; set; }
        /// <summary>
        /// Unlike the FPS totals, the levy and the allowance indicator are held as text.
        /// </summary>
        public string ApprenticeshipLevyYTD { get; set; }
        public string EmploymentAllowanceIndicator { get; set; }
    }

    public class EYUBuildFormCompleteArgs : BuildFormCompleteArgs
    {
        public ReadOnlyCollection<EYUEmployeeData> Employees { get; set; }
        public double TotalPAYELiability { get; set; }
        public double TotalNICLiability { get; set; }
    }

    public class EASBuildFormCompleteArgs : BuildFormCompleteArgs
    {
        public ReadOnlyCollection<EASEmployeeData> Employees { get; set; }
    }

    public class NVRBuildFormCompleteArgs : BuildFormCompleteArgs
    {
        /// <summary>
        /// NVR results use the base EmployeeData, not a form-specific employee class.
        /// </summary>
        public ReadOnlyCollection<EmployeeData> Employees { get; set; }
    }
}
