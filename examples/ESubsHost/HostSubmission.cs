// One submission run as the module's wizard runs it (the startup, validation and submission pages): the
// requirements check, the vendor's version check, gathering the host's data, building and validating the form,
// the vendor's initial message, then sending and polling the gateway until the final answer and the vendor's final
// message. Also a batch as the batch wizard runs it, and a reconnection as the reconnection wizard runs it.
using System;
using System.Collections.ObjectModel;
using System.Threading;
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubsHost
{
    public static class HostSubmission
    {
        /// <param name="disconnect">Whether the user disconnects once the gateway has acknowledged the form.</param>
        public static SubmissionData Run(HostSettings settings, IOutgoingFormData data, OutgoingFormType formType, DateTime pertainsTo, bool disconnect = false)
        {
            var submissionData = new SubmissionData(data, settings.Configuration) { FormType = formType, PertainsToDate = pertainsTo };
            var submitter = ComponentFactory.BuildSubmitter(submissionData);
            var requirements = submitter.MeetsRequirements();
            if (requirements.Status != Status.Ok)
            {
                throw new InvalidOperationException(formType + " for " + requirements.TaxYear + ": " + requirements.Status);
            }
            if (disconnect)
            {
                submitter.SubmissionProgress += (sender, e) => submitter.DisconnectSubmission();
            }
            Submit(settings, submissionData, submitter);
            return submissionData;
        }

        /// <summary>
        /// A batch run as the batch wizard's progress page runs it: each company of the host's batch prepared, then
        /// submitted as above; the batch's results.
        /// </summary>
        public static ReadOnlyCollection<BatchResult> RunBatch(HostSettings settings, IOutgoingFormData data, OutgoingFormType formType, DateTime pertainsTo)
        {
            var submissionData = new SubmissionData(data, settings.Configuration) { FormType = formType, PertainsToDate = pertainsTo };
            var submitter = (IBatchSubmitter)ComponentFactory.BuildSubmitter(submissionData);
            for (var more = submitter.MoveFirstSubmission(); more; more = submitter.MoveNextSubmission())
            {
                if (submitter.PrepareRTIData())
                {
                    Submit(settings, submissionData, submitter);
                }
            }
            return ((IBatchSubmissionData)submissionData).BatchResults;
        }

        /// <summary>A submission of the log taken up again, as the reconnection wizard's submission page does it.</summary>
        public static SubmissionData Reconnect(HostSettings settings, IOutgoingFormData data, SubmissionStateData state)
        {
            var submissionData = new SubmissionData(data, settings.Configuration) { CurrentState = state };
            var submitter = ComponentFactory.BuildSubmitter(submissionData);
            Await<MessageResultFinalEventArgs>(h => submitter.FinalMessageComplete += h, submitter.ReconnectSubmission);
            return submissionData;
        }

        private static void Submit(HostSettings settings, SubmissionData submissionData, ISubmitter submitter)
        {
            Await<MessageResultVersionCheckEventArgs>(h => submitter.VersionCheckMessageComplete += h, submitter.SendSageVersionCheckMessage);
            // The gateway's URLs come from the vendor's version check; with no vendor server they are the tax
            // office's own, so the settings give them here.
            var configuration = submissionData.ConfigurationData;
            configuration.PayeUrlTest = configuration.PayeUrlLive = configuration.VatUrlTest = configuration.VatUrlLive = settings.GatewayUrl;
            configuration.ExbUrlTest = configuration.ExbUrlLive = configuration.CisUrlTest = configuration.CisUrlLive = settings.GatewayUrl;

            submitter.GatherData();
            submitter.BuildForm();
            Await<MessageResultInitialEventArgs>(h => submitter.InitialMessageComplete += h, submitter.SendSageInitialMessage);
            if (submissionData.ValidationResults.Errors.Count == 0)
            {
                Await<MessageResultFinalEventArgs>(h => submitter.FinalMessageComplete += h, submitter.Submit);
            }
        }

        private static void Await<T>(Action<EventHandler<T>> subscribe, Action start)
        {
            // Not disposed: the handler stays subscribed, and the same step of a batch's next company raises it again.
            var done = new ManualResetEvent(false);
            subscribe((sender, e) => done.Set());
            start();
            if (!done.WaitOne(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException(start.Method.Name);
            }
        }
    }
}
