/*
 * Base class for the information pages shown before submission. SetData copies the company and tax
 * details common to every form. It then hands the same arguments, cast to the form's own argument
 * type, to the subclass's SetDerivedData. All these pages lead to the submission page and allow
 * printing and submitting.
 */
using ESubs.Model.Interfaces;
using System;

namespace ESubs.ViewModel
{
    public abstract class InformationViewModel<T> : ViewModelBase where T : EventArgs
    {
        #region Implementation

        public void SetData(BuildFormCompleteArgs args)
        {
            CompanyName = args.CompanyName;

            TaxYearUpper = args.TaxYear;
            // The incoming tax year is stored as the upper year, and the lower year is one less.
            // TaxYearSpan therefore reads "Tax Year" followed by lower/upper.
            TaxYearLower = args.TaxYear - 1;
            TaxDistrict = args.TaxDistrict;
            TaxReference = args.TaxReference;
            AORef = args.AORef;

            // If the arguments are not of type T, the as cast passes null to SetDerivedData.
            SetDerivedData(args as T);
        }

        protected abstract void SetDerivedData(T args);

        #endregion

        #region Bindable Properties

        public string CompanyName { get; private set; }
        public string TaxYearSpan { get { return "Tax Year " + TaxYearLower.ToString() + "/" + TaxYearUpper.ToString(); } }
        public int TaxYearLower { get; private set; }
        public int TaxYearUpper { get; private set; }
        public string TaxDistrict { get; private set; }
        public string TaxReference { get; private set; }
        public string TaxDistrictAndReference { get { return TaxDistrict + "/" + TaxReference; } }
        public string AORef { get; private set; }
        /// <summary>
        /// Gives today's date each time it is read rather than a stored value.
        /// </summary>
        public DateTime SubmissionDate { get { return DateTime.Today; } }
        public string SubmissionDateString { get { return "Date of Submission: " + SubmissionDate.ToLongDateString(); } }

        #endregion

        #region Base Class Overrides

        public override WizardPage NextPage
        {
            get { return WizardPage.Submission; }
        }

        public override bool CanPrint
        {
            get { return true; }
        }

        public override bool CanSubmit
        {
            get { return true; }
        }

        #endregion
    }
}
