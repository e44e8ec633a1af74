// The payroll host's start of the module's windows: for a mode it builds the module's objects from the host's data
// and settings and calls the matching *Process class of ESubs.View. Modes: complete and batch (form type, date),
// reconnect (the correlation ID of a submission in the log), mailbox, log. The host also reconnects a submission
// for the submission log (ISubmissionReconnector), and submits what the mailbox's outbox submits, in the submission
// wizard. WPF runs on Windows only: the run without a mode never loads this.
using System;
using System.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubs.Model.Mailbox;
using ESubs.View;
using ESubs.ViewModel;

namespace ESubsHost
{
    public class HostModule : ISubmissionReconnector
    {
        private readonly HostSettings _settings;
        private readonly HostData _data;

        public HostModule(HostSettings settings, HostData data)
        {
            _settings = settings;
            _data = data;
        }

        public object Launch(string mode, string[] args)
        {
            bool downloadUpdate = false, cancel = false;
            var submissionData = new SubmissionData(_data, _settings.Configuration, mode == "mailbox");
            if (args.Length > 1)
            {
                submissionData.FormType = (OutgoingFormType)Enum.Parse(typeof(OutgoingFormType), args[0]);
                submissionData.PertainsToDate = DateTime.Parse(args[1]);
            }
            switch (mode)
            {
                case "complete":
                    return Complete(submissionData);
                case "batch":
                    return new BatchWizardProcess().LaunchWizard(Startup(submissionData), ref downloadUpdate, ref cancel);
                case "reconnect":
                    var logManager = SubmissionLogManager(submissionData);
                    return logManager.ReconnectSubmission(logManager.LogEntries.First(entry => entry.CorrelationID == args[0]));
                case "mailbox":
                    var mailbox = ComponentFactory.BuildMailbox(submissionData, Provider<IIncomingFormCategoryStateDataProvider1>(), Provider<IIncomingFormStateDataProvider1>(), Provider<IIncomingNotificationData>());
                    var mailboxData = new MailboxData(_data, DateTime.Today);
                    var mailboxViewModel = new MailboxViewModel(mailbox, mailboxData, new TreeViewModel());
                    mailboxViewModel.MailboxSubmission += SubmitFromMailbox;
                    new MailBoxProcess().LaunchMailbox(new StartupData(mailbox, mailboxData, submissionData), mailboxViewModel, ref downloadUpdate, ref cancel);
                    return mode;
                case "log":
                    var mailLogManager = new MailLogManager(submissionData.ClientData.Options.ComponentMailLogFolder, FileHandler(submissionData));
                    new SubmissionLogProcess().Launch(submissionData.ClientData.EmployerData.CompanyName, SubmissionLogManager(submissionData), mailLogManager);
                    return mode;
            }
            throw new ArgumentException("Unknown mode: " + mode);
        }

        /// <summary>A submission of the log taken up again, in the reconnection wizard.</summary>
        public SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData, IOutgoingFormData clientData)
        {
            var submissionData = new SubmissionData(clientData, _settings.Configuration) { CurrentState = submissionStateData };
            return new ReconnectionWizardProcess().LaunchWizard(Startup(submissionData));
        }

        /// <summary>The outbox's submission: the form the mailbox names, in the submission wizard.</summary>
        private void SubmitFromMailbox(object sender, MailboxSubmissionEventArgs e)
        {
            e.SubmissionResult = Complete(new SubmissionData(e.OutgoingData, _settings.Configuration) { FormType = e.FormType, PertainsToDate = e.ProcessingDate });
        }

        private SubmissionResult Complete(SubmissionData submissionData)
        {
            bool downloadUpdate = false, cancel = false;
            return new CompleteSubmissionWizardProcess().LaunchWizard(Startup(submissionData), ref downloadUpdate, ref cancel);
        }

        /// <summary>
        /// The submitter of the wizards. The gateway's URLs come from the vendor's version check, which the wizard
        /// sends; the stored reply names none, so they are the tax office's own, and the settings give them after the check.
        /// </summary>
        private StartupData Startup(SubmissionData submissionData)
        {
            var submitter = ComponentFactory.BuildSubmitter(submissionData);
            submitter.VersionCheckMessageComplete += (sender, e) =>
            {
                var configuration = submissionData.ConfigurationData;
                configuration.PayeUrlTest = configuration.PayeUrlLive = configuration.VatUrlTest = configuration.VatUrlLive = _settings.GatewayUrl;
                configuration.ExbUrlTest = configuration.ExbUrlLive = configuration.CisUrlTest = configuration.CisUrlLive = _settings.GatewayUrl;
            };
            return new StartupData(submitter, submissionData);
        }

        private SubmissionLogManager SubmissionLogManager(SubmissionData submissionData)
        {
            var logManager = ComponentFactory.BuildSubmissionLogManager(FileHandler(submissionData), _data, this);
            logManager.LogFilePath = submissionData.ClientData.Options.ComponentSubmissionLogPath;
            return logManager;
        }

        private static IXmlFileHandler FileHandler(SubmissionData submissionData)
        {
            return submissionData.ConfigurationData.TestSubmission ? new XmlFileHandlerPlainText() : (IXmlFileHandler)new XmlFileHandlerScrambled();
        }

        /// <summary>The host's mail states and notice actions, served as the host's data serves its providers.</summary>
        private T Provider<T>()
        {
            var name = typeof(T).Name;
            return (T)_data.GetProvider(ref name);
        }
    }
}
