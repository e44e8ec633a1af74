/*
 * Fills the EAS details view from EAS log details: the part count, the part ID and the employee
 * list.
 */
namespace ESubs.ViewModel
{
    using System.Collections.Generic;
    using ESubs.Model.Interfaces;

    public class SubmissionLogEASDetailsViewModel : SubmissionLogMoreDetailsViewModel
    {
        #region Properties

        public List<EASEmployeeLogDetails> Employees { get; private set; }

        public string NumberOfParts { get; private set; }

        public string UniquePartID { get; private set; }

        #endregion

        #region Methods

        protected override void SetInternalData(ILogDetails logDetails)
        {
            // Any argument that is not EASLogDetails, including null, only resets Employees to an
            // empty list. The part count and part ID keep their earlier values.
            var easLogDetails = logDetails as EASLogDetails;
            if (easLogDetails != null)
            {
                this.NumberOfParts = easLogDetails.NumberOfParts;
                this.UniquePartID = easLogDetails.PartID;

                this.Employees = easLogDetails.Employees;
            }
            else
            {
                this.Employees = new List<EASEmployeeLogDetails>();
            }
        }

        #endregion
    }
}
