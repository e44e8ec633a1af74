using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Finds the employees of an FPS that are paid late and gives them the late reason chosen.
    /// </summary>
    public interface IFPSLateReasonManager
    {
        void Initialise(List<FPSEmployeeData> employees, int taxYear);
        List<FPSLateReason> ActiveLateReasons { get; }
        bool QualifiesForOnOrBeforeRelaxation { get; }
        bool FPSLatePaymentDetected { get; }
        int FPSLatePaymentEmployeeCount { get; }
        void ApplyLateReason(int lateReason);
    }

    /// <summary>
    /// A late reason that can be given: its code, its text and the help shown for it.
    /// </summary>
    public class FPSLateReason
    {
        public FPSLateReason(int id, string description)
        {
            Id = id;
            Description = description;
        }

        public int Id { get; private set; }
        public string Description { get; private set; }
        public string HelpText { get; set; }
    }
}
