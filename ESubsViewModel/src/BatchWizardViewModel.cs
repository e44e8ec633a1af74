/*
 * Builds the batch-submission wizard on the shared wizard base. The constructor passes the
 * submitter and submission data from StartupData to the base. InitViewModels then registers one
 * page view model per WizardPage key, giving each the same submitter, the same submission data and
 * a back-reference to this wizard, and opens on the Welcome page. The disconnect option is always
 * hidden and always reported as disabled. Confirming is allowed only from the Welcome page when
 * the form category is Batch, while the submit state comes from whichever page is current.
 */
namespace ESubs.ViewModel
{
    using System.Windows;
    using ESubs.Model.Interfaces;

    /// <summary>
    /// View model for the batch submission wizard
    /// </summary>
    public class BatchWizardViewModel : WizardBaseViewModel
    {
        #region fields

        /// <summary>
        /// Holds the last value assigned through DisconnectEnabled; the getter returns false
        /// regardless of it.
        /// </summary>
        private bool _disconnectEnabled;

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Only Submitter and SubmissionData are taken from startupData, so its Mailbox and
        /// MailboxData play no part in this wizard; startupData itself must not be null.
        /// </summary>
        public BatchWizardViewModel(StartupData startupData) : base(startupData.Submitter, startupData.SubmissionData)
        {
        }

        #endregion

        #region interface

        #region properties

        /// <summary>
        /// Gets the DisconnectVisibility
        /// </summary>
        public override Visibility DisconnectVisibility
        {
            get { return Visibility.Collapsed; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether DisconnectEnabled
        /// </summary>
        public override bool DisconnectEnabled
        {
            get { return false; }
            set { this._disconnectEnabled = value; }
        }

        #endregion

        protected override void InitViewModels()
        {
            // Welcome and DataCapture are both constructed with BatchSubmissionProgress as their
            // page argument, and Welcome also receives false.
            this.ViewModels.Add(
                WizardPage.Welcome, new WelcomeViewModel(WizardPage.BatchSubmissionProgress, false) { Submitter = Submitter, SubmissionData = SubmissionData, WizardViewModel = this });
            this.ViewModels.Add(
                WizardPage.DataCapture,
                new DataCaptureViewModel(WizardPage.BatchSubmissionProgress)
                    {
                        Submitter = Submitter,
                        SubmissionData = SubmissionData,
                        WizardViewModel = this
                    });
            this.ViewModels.Add(
                WizardPage.BatchSubmissionProgress,
                new BatchSubmissionProgressViewModel()
                    {
                        Submitter = Submitter,
                        SubmissionData = SubmissionData,
                        WizardViewModel = this
                    });
            this.ViewModels.Add(
                WizardPage.Results, new ResultsViewModel() { Submitter = Submitter, SubmissionData = SubmissionData, WizardViewModel = this });
            this.ViewModels.Add(
                WizardPage.Log, new LogViewModel() { Submitter = Submitter, SubmissionData = SubmissionData, WizardViewModel = this });
            this.ViewModels.Add(
                WizardPage.ErrorDetail,
                new ErrorDetailViewModel() { Submitter = Submitter, SubmissionData = SubmissionData, WizardViewModel = this });
            this.ViewModels.Add(
                WizardPage.ErrorMoreInfo,
                new ErrorMoreInfoViewModel() { Submitter = Submitter, SubmissionData = SubmissionData, WizardViewModel = this });
            this.ViewModels.Add(
                WizardPage.BatchResults,
                new BatchResultsViewModel() { Submitter = Submitter, SubmissionData = SubmissionData, WizardViewModel = this });
            // This must run after the Welcome entry is added because it looks the page up by key;
            // CanConfirm later compares against this same instance.
            this.CurrentViewModel = this.ViewModels[WizardPage.Welcome];
        }

        protected override bool CanConfirm
        {
            get
            {
                // This is a reference comparison, so confirming is allowed only while the exact
                // Welcome instance registered in InitViewModels is shown and the form category is
                // Batch.
                return this.CurrentViewModel == this.ViewModels[WizardPage.Welcome]
                       && SubmissionData.FormCategory == SageMessageCategory.Batch;
            }
        }

        protected override bool CanSubmit
        {
            // Delegates to the current page, so the submit state changes as the user moves between
            // pages.
            get { return this.CurrentViewModel.CanSubmit; }
        }

        #endregion
    }
}
