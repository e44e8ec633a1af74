/*
 * A wizard variant whose pages are only submission, results, log, error detail and error
 * more-info, each sharing this wizard's submitter and data. It opens on the submission page, and
 * confirming and submitting are turned off at wizard level.
 */
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
    public class ReconnectionWizardViewModel : SingleSubmissionWizardViewModel
    {
        #region Initialisation

        public ReconnectionWizardViewModel(ISubmitter submitter, ISubmissionData submissionData)
            : base(submitter, submissionData)
        {
        }

        /// <summary>
        /// Takes the submitter and data from the startup data, exactly like the other constructor.
        /// </summary>
        public ReconnectionWizardViewModel(StartupData startupData)
            : base(startupData.Submitter, startupData.SubmissionData)
        {
        }

        #endregion

        #region Base Class Overrides

        /// <summary>
        /// Every page gets the same submitter, data and back-reference to this wizard, so they all
        /// act on one shared submission.
        /// </summary>
        protected override void InitViewModels()
        {
            ViewModels.Add(WizardPage.Submission, new ReconnectionSubmissionViewModel
            {
                Submitter = Submitter,
                SubmissionData = SubmissionData,
                WizardViewModel = this,
            });
            ViewModels.Add(WizardPage.Results, new ResultsViewModel
            {
                Submitter = Submitter,
                SubmissionData = SubmissionData,
                WizardViewModel = this,
            });
            ViewModels.Add(WizardPage.Log, new LogViewModel
            {
                Submitter = Submitter,
                SubmissionData = SubmissionData,
                WizardViewModel = this,
            });
            ViewModels.Add(WizardPage.ErrorDetail, new ErrorDetailViewModel
            {
                Submitter = Submitter,
                SubmissionData = SubmissionData,
                WizardViewModel = this,
            });
            ViewModels.Add(WizardPage.ErrorMoreInfo, new ErrorMoreInfoViewModel
            {
                Submitter = Submitter,
                SubmissionData = SubmissionData,
                WizardViewModel = this,
            });
            // The wizard starts directly on the submission page.
            CurrentViewModel = ViewModels[WizardPage.Submission];
        }

        protected override bool CanConfirm { get { return false; } }
        protected override bool CanSubmit { get { return false; } }

        #endregion
    }
}
