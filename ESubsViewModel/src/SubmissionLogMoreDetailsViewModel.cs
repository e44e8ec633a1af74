/*
 * Common base for submission-log detail views. SetData stores the company name and submit date,
 * then hands the log details to the subclass's SetInternalData.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
    public abstract class SubmissionLogMoreDetailsViewModel : ObservableObject
    {
        #region Constants and Delegates

        /// <summary>
        /// Subclasses use this text for values that are missing.
        /// </summary>
        protected const string NotApplicable = "N/A";

        #endregion 
        #region Public properties
        public string CompanyName { get; private set; }
        public DateTime SubmitDate { get; private set; }
        /// <summary>
        /// Unlike the other properties, FilePath is publicly settable and is not touched by
        /// SetData.
        /// </summary>
        public string FilePath { get; set; }        
        #endregion

        #region Public methods

        public void SetData(string companyName, DateTime submitDate, ILogDetails logDetails)
        {
            CompanyName = companyName;
            SubmitDate = submitDate;

            SetInternalData(logDetails);
        }
        #endregion

        #region Protected methods

        protected abstract void SetInternalData(ILogDetails logDetails);
        #endregion 
    }
}
