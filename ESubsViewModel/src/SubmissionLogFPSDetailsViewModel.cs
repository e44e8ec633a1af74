/*
 * Exposes the employee list from FPS log details, using an empty list when no details are given.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;


namespace ESubs.ViewModel
{
    public class SubmissionLogFPSDetailsViewModel : SubmissionLogMoreDetailsViewModel
    {
        #region Public properties

        public List<IFPSEmployeeLogDetails> Employees { get; private set; }
        #endregion

        #region Protected methods

        protected override void SetInternalData(ILogDetails logDetails)
        {
            // Non-null details of another type make the cast throw InvalidCastException.
            Employees = logDetails == null ? new List<IFPSEmployeeLogDetails>() 
                : ((FPSLogDetails)logDetails).Employees;
        }
        #endregion 
    }
}
