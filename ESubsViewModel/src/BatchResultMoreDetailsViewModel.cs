/*
 * Wraps one batch result for a details view. The company name and error list are read straight
 * through to the result given to the constructor, so they always reflect that object and raise no
 * change notifications of their own.
 */
using ESubs.Model.Interfaces;
using System.Collections.ObjectModel;

namespace ESubs.ViewModel
{
    public class BatchResultMoreDetailsViewModel : ObservableObject
    {
        #region Properties

        public BatchResult BatchResult { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BatchResultMoreDetailsViewModel(BatchResult result)
        {
            BatchResult = result;
        }

        #endregion

        #region Bindable Properties

        public string CompanyName
        {
            get { return BatchResult.CompanyName; }
        }

        public ReadOnlyCollection<SubmissionError> Errors
        {
            get { return BatchResult.Errors; }
        }

        #endregion
    }
}
