// One submission run as the module's wizard runs it (the startup, validation and submission pages): the
// requirements check, the vendor's version check, gathering the host's data, building and validating the form,
// the vendor's initial message, then sending and polling the gateway until the final answer and the vendor's final
// message.
using System;
using System.Threading;
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubsHost
{
    public static class HostSubmission
    {
        public static SubmissionData Run(HostSettings settings, IOutgoingFormData data, OutgoingFormType formType, DateTime pertainsTo)
        {
            var submissionData = new SubmissionData(data, settings.Configuration) { FormType = formType, PertainsToDate = pertainsTo };
            var submitter = ComponentFactory.BuildSubmitter(submissionData);
            var requirements = submitter.MeetsRequirements();
            if (requirements.Status != Status.Ok)
            {
                throw new InvalidOperationException(formType + " for " + requirements.TaxYear + ": " + requirements.Status);
            }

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
            return submissionData;
        }

        private static void Await<T>(Action<EventHandler<T>> subscribe, Action start)
        {
            using (var done = new ManualResetEvent(false))
            {
                subscribe((sender, e) => done.Set());
                start();
                if (!done.WaitOne(TimeSpan.FromMinutes(2)))
                {
                    throw new TimeoutException(start.Method.Name);
                }
            }
        }
    }
}
