// One submission run as the module's wizard runs it, page by page, each page's step callable on its own: the
// startup page (the requirements check, the vendor's version check, gathering the host's data), the validation page
// (building and validating the form, then the vendor's initial message, whose refusal ends the run) and the
// submission page (sending and polling the gateway until the final answer, then the vendor's final message). Also a
// batch as the batch wizard runs it, and a reconnection as the reconnection wizard runs it.
using System;
using System.Collections.ObjectModel;
using System.Threading;
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubsHost
{
    public class HostSubmission
    {
        private readonly HostSettings _settings;

        public HostSubmission(HostSettings settings, IOutgoingFormData data, OutgoingFormType formType, DateTime pertainsTo)
        {
            _settings = settings;
            Data = new SubmissionData(data, settings.Configuration) { FormType = formType, PertainsToDate = pertainsTo };
            Submitter = ComponentFactory.BuildSubmitter(Data);
        }

        public SubmissionData Data { get; private set; }
        public ISubmitter Submitter { get; private set; }

        /// <summary>
        /// The wizard's run: the form is submitted only when it has no errors and the vendor's answer to the initial
        /// message lets it be. Returns that answer.
        /// </summary>
        public IMessageResultInitial Run()
        {
            Start();
            BuildForm();
            var answer = SendInitialMessage();
            if (answer.MaySubmit && Data.ValidationResults.Errors.Count == 0)
            {
                Submit();
            }
            return answer;
        }

        /// <summary>The startup page: the requirements check, the vendor's version check, the host's data gathered.</summary>
        public void Start()
        {
            var requirements = Submitter.MeetsRequirements();
            if (requirements.Status != Status.Ok)
            {
                throw new InvalidOperationException(Data.FormType + " for " + requirements.TaxYear + ": " + requirements.Status);
            }
            Start(_settings, Data, Submitter);
        }

        /// <summary>The validation page's build of the form, with its validation results.</summary>
        public void BuildForm()
        {
            Submitter.BuildForm();
        }

        /// <summary>The validation page's initial message to the vendor, and the vendor's answer.</summary>
        public IMessageResultInitial SendInitialMessage()
        {
            return Await<MessageResultInitialEventArgs>(h => Submitter.InitialMessageComplete += h, Submitter.SendSageInitialMessage).MessageResultInitial;
        }

        /// <summary>The submission page: the form sent and polled until the final answer, then the vendor's final message.</summary>
        /// <param name="disconnect">Whether the user disconnects once the gateway has acknowledged the form.</param>
        public void Submit(bool disconnect = false)
        {
            if (disconnect)
            {
                Submitter.SubmissionProgress += (sender, e) => Submitter.DisconnectSubmission();
            }
            Submit(Submitter);
        }

        /// <summary>
        /// A batch run as the batch wizard's progress page runs it: each company of the host's batch prepared, then
        /// taken through the pages above (the batch reads no answer of the vendor's initial message); the batch's
        /// results.
        /// </summary>
        public static ReadOnlyCollection<BatchResult> RunBatch(HostSettings settings, IOutgoingFormData data, OutgoingFormType formType, DateTime pertainsTo)
        {
            var submissionData = new SubmissionData(data, settings.Configuration) { FormType = formType, PertainsToDate = pertainsTo };
            var submitter = (IBatchSubmitter)ComponentFactory.BuildSubmitter(submissionData);
            for (var more = submitter.MoveFirstSubmission(); more; more = submitter.MoveNextSubmission())
            {
                if (submitter.PrepareRTIData())
                {
                    Start(settings, submissionData, submitter);
                    submitter.BuildForm();
                    Await<MessageResultInitialEventArgs>(h => submitter.InitialMessageComplete += h, submitter.SendSageInitialMessage);
                    if (submissionData.ValidationResults.Errors.Count == 0)
                    {
                        Submit(submitter);
                    }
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

        private static void Start(HostSettings settings, SubmissionData submissionData, ISubmitter submitter)
        {
            Await<MessageResultVersionCheckEventArgs>(h => submitter.VersionCheckMessageComplete += h, submitter.SendSageVersionCheckMessage);
            // The gateway's URLs come from the vendor's version check; the stored reply names none, so the module
            // takes the tax office's own, and the settings give them here.
            var configuration = submissionData.ConfigurationData;
            configuration.PayeUrlTest = configuration.PayeUrlLive = configuration.VatUrlTest = configuration.VatUrlLive = settings.GatewayUrl;
            configuration.ExbUrlTest = configuration.ExbUrlLive = configuration.CisUrlTest = configuration.CisUrlLive = settings.GatewayUrl;
            submitter.GatherData();
        }

        private static void Submit(ISubmitter submitter)
        {
            Await<MessageResultFinalEventArgs>(h => submitter.FinalMessageComplete += h, submitter.Submit);
        }

        private static T Await<T>(Action<EventHandler<T>> subscribe, Action start)
        {
            // Not disposed: the handler stays subscribed, and the same step of a batch's next company raises it again.
            var done = new ManualResetEvent(false);
            var result = default(T);
            subscribe((sender, e) =>
            {
                result = e;
                done.Set();
            });
            start();
            if (!done.WaitOne(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException(start.Method.Name);
            }
            return result;
        }
    }
}
