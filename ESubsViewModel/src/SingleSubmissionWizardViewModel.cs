/*
 * Holds shared wizard logic for single submissions. When the form build completes, it fills the
 * errors page and offers the arguments to each information page. When the initial message returns,
 * it picks the next page in this order: errors and warnings, then a message, then the form's
 * information page, falling back to the submission page. It also exposes a disconnect command,
 * shown only on the submission page when the client options support disconnection.
 */
using ESubs.Model.Interfaces;
using System.Windows;
using System.Windows.Input;

namespace ESubs.ViewModel
{
    public abstract partial class SingleSubmissionWizardViewModel : WizardBaseViewModel
    {
        #region Fields

        /// <summary>
        /// Created on the first read of DisconnectCommand and reused after that.
        /// </summary>
        private RelayCommand _disconnectCommand;
        private bool _disconnectEnabled;

        #endregion

        #region Constructors

        protected SingleSubmissionWizardViewModel(ISubmitter submitter, ISubmissionData submissionData)
            : base(submitter, submissionData)
        {
        }

        protected SingleSubmissionWizardViewModel(StartupData startupData)
            : this(startupData.Submitter, startupData.SubmissionData)
        {
        }

        #endregion

        #region Base Class Overrides

        /// <summary>
        /// Validation errors and warnings go onto the errors page first. Each information page is
        /// then offered the arguments, with the FPS argument type serving both the FPS and SFPS
        /// pages.
        /// </summary>
        public override void HandleBuildFormComplete(BuildFormCompleteArgs e)
        {
            var errorsVM = GetViewModel(WizardPage.Errors) as ErrorsAndWarningsViewModel;
            errorsVM.Errors = e.ValidationResults.Errors;
            errorsVM.Warnings = e.ValidationResults.Warnings;

            SetInformationViewModelData<P35P14BuildFormCompleteArgs, InformationP35P14ViewModel>(e, WizardPage.InformationP35P14);
            SetInformationViewModelData<EASBuildFormCompleteArgs, InformationEASViewModel>(e, WizardPage.InformationEAS);
            SetInformationViewModelData<NVRBuildFormCompleteArgs, InformationNVRViewModel>(e, WizardPage.InformationNVR);
            SetInformationViewModelData<EPSBuildFormCompleteArgs, InformationEPSViewModel>(e, WizardPage.InformationEPS);
            SetInformationViewModelData<FPSBuildFormCompleteArgs, InformationFPSViewModel>(e, WizardPage.InformationFPS);
            SetInformationViewModelData<FPSBuildFormCompleteArgs, InformationSFPSViewModel>(e, WizardPage.InformationSFPS);
            SetInformationViewModelData<EYUBuildFormCompleteArgs, InformationEYUViewModel>(e, WizardPage.InformationEYU);
        }

        /// <summary>
        /// Example: with warnings and MaySubmit false, the view moves to the errors page, whose
        /// next page becomes the message page with proceeding disabled. With no errors or warnings,
        /// MaySubmit true and no information text, the form's information page is shown, or the
        /// submission page if the form has none.
        /// </summary>
        public override void HandleInitialMessageComplete(MessageResultInitialEventArgs e)
        {
            var messageResult = e.MessageResultInitial;

            var nextPage = WizardPage.Submission;

            var errorsVM = GetViewModel(WizardPage.Errors) as ErrorsAndWarningsViewModel;
            var messageVM = GetViewModel(WizardPage.Message) as MessageViewModel;
            var showErrorsAndWarnings = false;
            if (errorsVM.HasErrors || errorsVM.HasWarnings)
            {
                nextPage = WizardPage.Errors;
                showErrorsAndWarnings = true;
            }

            // When submission isn't allowed, the message is shown with no way forward. The errors
            // page still comes first if it has anything to show.
            if (!messageResult.MaySubmit)
            {
                messageVM.Message = messageResult.Information;
                messageVM.CanProceed = false;
                errorsVM.SetNextPage(WizardPage.Message);
                if (!showErrorsAndWarnings)
                {
                    nextPage = WizardPage.Message;
                }
            }
            else if (!string.IsNullOrEmpty(messageResult.Information))
            {
                // Submission is allowed but information text came back, so it is shown with
                // proceeding enabled.
                messageVM.Message = messageResult.Information;
                messageVM.CanProceed = true;
                errorsVM.SetNextPage(WizardPage.Message);
                if (!showErrorsAndWarnings)
                {
                    nextPage = WizardPage.Message;
                }
            }
            else
            {
                // With no message to show, routing goes to the form's information page.
                nextPage = HandleInformationPage(nextPage, errorsVM, showErrorsAndWarnings);
            }

            ChangeView(nextPage);
        }

        /// <summary>
        /// Worked out again on each read from the current page and the client's disconnection
        /// option.
        /// </summary>
        public override Visibility DisconnectVisibility
        {
            get
            {
                if (CurrentViewModel == GetViewModel(WizardPage.Submission) && SubmissionData.ClientData.Options.SupportsDisconnection)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Setting the value makes CommandManager re-query command state, so controls bound to
        /// DisconnectCommand pick up the new DisconnectEnabled.
        /// </summary>
        public override bool DisconnectEnabled
        {
            get
            {
                return _disconnectEnabled;
            }
            set
            {
                _disconnectEnabled = value;
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Runs BeginDisconnect when executed, and can execute only while DisconnectEnabled is
        /// true.
        /// </summary>
        public ICommand DisconnectCommand
        {
            get
            {
                return _disconnectCommand ?? (_disconnectCommand = new RelayCommand(
                        action => BeginDisconnect(),
                        action => DisconnectEnabled));
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Maps the form type to its information page, with the SFPS subtype of FPS getting the
        /// SFPS page. P46EDR and unknown types have no page, so nextPage is returned unchanged.
        /// When errors or warnings show first, the information page becomes the errors page's next
        /// step instead of the immediate destination.
        /// </summary>
        private WizardPage HandleInformationPage(WizardPage nextPage, ErrorsAndWarningsViewModel errorsVM, bool showErrorsAndWarnings)
        {
            var informationPage = WizardPage.None;
            switch (SubmissionData.FormType)
            {
                case OutgoingFormType.P35P14:
                    informationPage = WizardPage.InformationP35P14;
                    break;
                case OutgoingFormType.EAS:
                    informationPage = WizardPage.InformationEAS;
                    break;
                case OutgoingFormType.NVR:
                    informationPage = WizardPage.InformationNVR;
                    break;
                case OutgoingFormType.EPS:
                    informationPage = WizardPage.InformationEPS;
                    break;
                case OutgoingFormType.FPS:
                    informationPage = SubmissionData.FormSubType == OutgoingFormSubType.SFPS ? WizardPage.InformationSFPS : WizardPage.InformationFPS;
                    break;
                case OutgoingFormType.EYU:
                    informationPage = WizardPage.InformationEYU;
                    break;
                case OutgoingFormType.P46EDR:
                default:
                    break;
            }

            if (informationPage != WizardPage.None)
            {
                if (showErrorsAndWarnings)
                {
                    errorsVM.SetNextPage(informationPage);
                }
                else
                {
                    nextPage = informationPage;
                }
            }
            return nextPage;
        }

        #endregion
    }
}
