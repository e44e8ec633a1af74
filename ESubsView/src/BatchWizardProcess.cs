using ESubs.Model.Interfaces;
using ESubs.ViewModel;
using System.Windows.Interop;

namespace ESubs.View
{
    /// <summary>
    /// Internet Submission Process for @Bus task
    /// </summary>
    public class BatchWizardProcess : InternetSubmissionProcess
    {
        protected override StartupViewModel.StartupContext Context => StartupViewModel.StartupContext.BatchWizard;

        /// <summary>
        /// Start Bulk Wizard in Batch mode
        /// </summary>
        /// <param name="startupData"></param>
        /// <param name="downloadUpdate"></param>
        /// <param name="cancel"></param>
        public SubmissionResult LaunchWizard(StartupData startupData, ref bool downloadUpdate, ref bool cancel)
        {
            var submissionResult = SubmissionResult.Failure;

#if !DEBUG
          try
            {
#endif
            nint windowOwner;
            if (Startup(startupData, StartupViewModel.StartupContext.BatchWizard, ref downloadUpdate, ref cancel, out windowOwner))
            {
                var batchWizardViewModel = new BatchWizardViewModel(startupData);
                var view = new BatchWizard(batchWizardViewModel);
                WindowInteropHelper windowInteropHelper = new WindowInteropHelper(view);
                windowInteropHelper.Owner = windowOwner;
                view.ShowDialog();

                submissionResult = batchWizardViewModel.SubmissionResult;
            }
#if !DEBUG
                }
            catch (System.Exception ex)
            {
                HandleException(ex);
            }
#endif

            return submissionResult;
        }
    }
}
