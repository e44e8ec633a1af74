namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Container for details serialisable for the HMRC 'Employee' element in a NVR submission.
    /// </summary>
    public class NVREmployeeData : EmployeeData
    {

        #region Pay
        /// <summary>
        /// PayID is defined as a 'Alphanumeric 50' field in the schema.
        /// </summary>
        public string PayID { get; set; }

        #endregion

        #region ChangeIndicator
        /// <summary>
        /// Sits under ChangeIndicator and holds the employee's foreign country as free text.
        /// </summary>
        public string ForeignCountry { get; set; }
        #endregion
    }
}
