/*
 * Supplies the EYU details view with the employee list from EYU log details.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;


namespace ESubs.ViewModel
{
    public class SubmissionLogEYUDetailsViewModel : SubmissionLogMoreDetailsViewModel
    {
        public List<EYUEmployeeLogDetails> Employees { get; private set; }

        protected override void SetInternalData(ILogDetails logDetails)
        {
            // Null gives an empty list, while any other non-EYU details make the cast throw.
            if (logDetails == null)
            {
                Employees = new List<EYUEmployeeLogDetails>();
                return;
            }

            var eylLogDetails = (EYULogDetails)logDetails;
            Employees = eylLogDetails.Employees;
        }
    }
}
