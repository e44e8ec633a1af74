/*
 * Runs the reconnection wizard as a modal dialog and reports how it ended. Context marks this
 * process as the Reconnect kind of startup for the base InternetSubmissionProcess. LaunchWizard
 * builds the view model from the startup data, shows the wizard owned by the window handle that
 * GetActiveWindow returns, and reads the result back once the dialog closes.
 */
using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using System;
using System.Windows.Interop;

namespace ESubs.View
{
    public class ReconnectionWizardProcess : InternetSubmissionProcess
    {
        protected override StartupViewModel.StartupContext Context
        {
            get
            {
                return StartupViewModel.StartupContext.Reconnect;
            }
        }

        public SubmissionResult LaunchWizard(StartupData startupData)
        {
            // Stays Cancel when anything in the try block throws; in that case the exception goes
            // to HandleException and does not reach the caller.
            SubmissionResult result = SubmissionResult.Cancel;

            try
            {
                IntPtr owner = GetActiveWindow();

                ReconnectionWizardViewModel viewModel = new ReconnectionWizardViewModel(startupData);

                Wizard wizard = new Wizard(viewModel);
                WindowInteropHelper windowInteropHelper = new WindowInteropHelper(wizard);
                windowInteropHelper.Owner = owner;
                wizard.ShowDialog();

                result = viewModel.SubmissionResult;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return result;
        }
    }
}
