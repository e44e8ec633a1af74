/*
 * Runs the complete-submission flow: it calls the inherited startup step with the Complete
 * context, shows a late-payment reason dialog when the submitter's manager reports a late payment,
 * and then shows the wizard as a modal window owned by the native handle that startup returned.
 * The wizard's view model supplies the final result. Any exception on the way is passed to
 * HandleException, and the flow then ends as Cancelled.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using ESubs.Model.Interfaces;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// Used to prepare and process a complete submission wizard
    /// </summary>
    public class CompleteSubmissionWizardProcess : InternetSubmissionProcess
    {
        protected override StartupViewModel.StartupContext Context
        {
            get
            {
                return StartupViewModel.StartupContext.Complete;
            }
        }

        /// <summary>
        /// Shows the late-reason dialog modally above the given owner handle and returns its
        /// DialogResult unchanged.
        /// </summary>
        private static bool? ShowLateFPSPaymentWindow(IntPtr windowOwner, IFPSLateReasonManager lateReasonManager)
        {
            FPSLateReasonViewModel viewModel = new FPSLateReasonViewModel(lateReasonManager);
            FPSLateReasonView view = new FPSLateReasonView(viewModel);

            WindowInteropHelper helper = new WindowInteropHelper(view);
            helper.Owner = windowOwner;

            return view.ShowDialog();
        }

        public SubmissionResult LaunchWizard(StartupData startupData, ref bool downloadUpdate, ref bool cancel)
        {
            // Cancelled stays the result when startup returns false or when an exception is
            // caught.
            var result = SubmissionResult.Cancelled;
            try
            {
                IntPtr windowOwner;
                if (Startup(startupData, StartupViewModel.StartupContext.Complete, ref downloadUpdate, ref cancel, out windowOwner))
                {
                    var lateFPSReasonManager = startupData.Submitter.FPSLateReasonManager;
                    if (lateFPSReasonManager.FPSLatePaymentDetected)
                    {
                        bool? fpsLateReasonResult = ShowLateFPSPaymentWindow(windowOwner, lateFPSReasonManager);
                        // Only an explicit true lets the submission go on; false or null ends it
                        // as FPSLatePaymentRejected before the wizard is built.
                        if (!fpsLateReasonResult.HasValue || !fpsLateReasonResult.Value)
                        {
                            return SubmissionResult.FPSLatePaymentRejected;
                        }
                    }
                    var viewModel = new CompleteSubmissionWizardViewModel(startupData);
                    var view = new Wizard(viewModel);
                    WindowInteropHelper helper = new WindowInteropHelper(view);
                    helper.Owner = windowOwner;

                    var submissionData = viewModel.SubmissionData;
                    // The ThrowError setting forces the catch path, so the call returns Cancelled
                    // after HandleException runs.
                    if (submissionData != null && submissionData.ConfigurationData != null && submissionData.ConfigurationData.ThrowError)
                        throw new Exception("Throw Error triggered via SubmissionConfiguration.xml");
                    view.ShowDialog();

                    result = viewModel.SubmissionResult;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return result;
        }
    }
}
