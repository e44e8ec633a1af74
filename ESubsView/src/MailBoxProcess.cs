using ESubs.ViewModel;
using System.Windows.Interop;

namespace ESubs.View
{
    /// <summary>
    /// Internet Submission Process for E-Mail File task
    /// </summary>
    public class MailBoxProcess : InternetSubmissionProcess
    {
        protected override StartupViewModel.StartupContext Context => StartupViewModel.StartupContext.Mailbox;

        /// <summary>
        /// Start IRS E-Mail File
        /// </summary>
        /// <param name="startupData"></param>
        /// <param name="mailboxVM"></param>
        /// <param name="downloadUpdate"></param>
        /// <param name="cancel"></param>
        public void LaunchMailbox(StartupData startupData, MailboxViewModel mailboxVM, ref bool downloadUpdate, ref bool cancel)
        {

#if !DEBUG
          try
            {
#endif
            nint windowOwner;
            if (Startup(startupData, StartupViewModel.StartupContext.Mailbox, ref downloadUpdate, ref cancel, out windowOwner))
            {
                if (startupData.SubmissionData?.ConfigurationData != null &&
                    startupData.SubmissionData.ConfigurationData.ThrowError)
                    throw new System.Exception("Throw Error triggered via SubmissionConfiguration.xml");

                var view = new MailboxView(mailboxVM);
                WindowInteropHelper windowInteropHelper = new WindowInteropHelper(view);
                windowInteropHelper.Owner = windowOwner;
                view.ShowDialog();
            }
#if !DEBUG
                }
            catch (System.Exception ex)
            {
                HandleException(ex);
            }
#endif
        }
    }
}
