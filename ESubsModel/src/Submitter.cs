/*
 * Drives one submission, or a batch of them, by linking an ISubmissionData to an HMRC message
 * manager and a Sage message manager. Each public call forwards to a manager. Each manager
 * completion event comes back through a private handler. The handler first copies results into the
 * shared submission data and then re-raises the event to this object's listeners. Submission
 * completion records the outcome and updates the log. It then ends the exchange: for disconnects
 * it raises FinalMessageComplete directly, otherwise it sends the Sage final message. Gathering
 * data runs synchronously through NonThreadedWorker.
 */
using System;
using System.ComponentModel;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public sealed class Submitter : IBatchSubmitter, ISubmitter
    {
        #region Public class interface

        /// <summary>
        /// Both managers are given the submission data before any handlers are attached. No handler
        /// attached here is ever removed, so the managers keep this Submitter reachable while they
        /// live.
        /// </summary>
        public Submitter(ISubmissionData submissionData, IHmrcMessageManager hmrcMessageManager, ISageMessageManager sageMessageManager, ISubmissionLogManager submissionLogManager)
        {
            _submissionData = submissionData;
            _hmrcMessageManager = hmrcMessageManager;
            _sageMessageManager = sageMessageManager;
            _submissionLogManager = submissionLogManager;

            _hmrcMessageManager.SetSubmissionData(submissionData);
            _sageMessageManager.SetSubmissionData(submissionData);

            _sageMessageManager.VersionCheckMessageComplete += OnVersionCheckMessageComplete;
            _sageMessageManager.InitialMessageComplete += OnInitialMessageComplete;
            _sageMessageManager.FinalMessageComplete += OnFinalMessageComplete;

            _hmrcMessageManager.BuildFormComplete += OnBuildFormComplete;
            _hmrcMessageManager.SubmissionProgress += OnSubmissionProgress;
            _hmrcMessageManager.DisconnectEnabled += OnDisconnectEnabled;
            _hmrcMessageManager.SubmissionComplete += OnSubmissionComplete;

            _gatherDataWorker.DoWork += DoGatherData;
            _gatherDataWorker.RunWorkerCompleted += GatherDataCompleted;
            _gatherDataWorker.ProgressChanged += GatherDataProgressChanged;
        }

        public event EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;
        public void SendSageVersionCheckMessage()
        {
            // A fresh GUID is stored before the version check is sent, so each run of the message
            // sequence starts under a new submission identity.
            _submissionData.SubmissionGUID = Guid.NewGuid().ToString();
            _sageMessageManager.SendSageVersionCheckMessage();
        }

        public event EventHandler<MessageResultInitialEventArgs> InitialMessageComplete;
        public void SendSageInitialMessage()
        {
            _sageMessageManager.SendSageInitialMessage();
        }

        public event EventHandler<MessageResultFinalEventArgs> FinalMessageComplete;

        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;
        public event EventHandler<GatherDataCompleteArgs> GatherDataComplete;
        public void GatherData()
        {
            // The progress handler is attached per call and detached in GatherDataCompleted, so
            // repeated calls do not stack handlers. Because the worker is NonThreadedWorker, this
            // call returns only after GatherDataComplete has been raised.
            _submissionData.GatherDataProgress += OnGatherDataProgress;
            _gatherDataWorker.RunWorkerAsync(null);
        }

        public event EventHandler<BuildFormCompleteArgs> BuildFormComplete;
        public void BuildForm()
        {
            _hmrcMessageManager.BuildForm();
        }

        public event EventHandler<PollResultArgs> SubmissionProgress;
        public event EventHandler<DisconnectArgs> DisconnectEnabled;
        public event EventHandler<SubmissionResultArgs> SubmissionComplete;
        public void Submit()
        {
            // The client is told the submission is posted before the form is handed to the HMRC
            // manager.
            ClientData.NotifySubmissionPosted();
            _hmrcMessageManager.SubmitForm();
        }

        public void DisconnectSubmission()
        {
            _hmrcMessageManager.DisconnectSubmission();
        }

        public void ReconnectSubmission()
        {
            _hmrcMessageManager.ReconnectSubmission();
        }

        public IFPSLateReasonManager FPSLateReasonManager
        {
            get { return _hmrcMessageManager.FPSLateReasonManager; }
        }

        public SupportedFormResult MeetsRequirements()
        {
            return new SupportedFormChecker(_submissionData.FormType, _submissionData.PertainsToDate, ClientData).Check();
        }

        #region IBatchSubmitter Members

        /// <summary>
        /// Returns false when the submission data does not support batching. On a successful move,
        /// the log path is switched to the component log path taken from the client options.
        /// </summary>
        bool IBatchSubmitter.MoveFirstSubmission()
        {
            if (BatchSubmissionData != null && BatchSubmissionData.MoveFirstSubmission())
            {
                _submissionLogManager.LogFilePath = ClientData.Options.ComponentSubmissionLogPath;
                return true;
            }

            return false;
        }

        bool IBatchSubmitter.MoveNextSubmission()
        {
            if (BatchSubmissionData != null && BatchSubmissionData.MoveNextSubmission())
            {
                _submissionLogManager.LogFilePath = ClientData.Options.ComponentSubmissionLogPath;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls CheckForUpdates and waits for its result, rather than using the
        /// VersionCheckMessageComplete event, then hands that result to the batch data.
        /// </summary>
        bool IBatchSubmitter.PrepareRTIData()
        {
            var checkForUpdatesResult = _sageMessageManager.CheckForUpdates();

            return BatchSubmissionData.PrepareData(checkForUpdatesResult.MessageResultVersionCheck);
        }

        #endregion
        #endregion

        #region Private members

        private readonly ISubmissionData _submissionData;
        private readonly IHmrcMessageManager _hmrcMessageManager;
        private readonly ISageMessageManager _sageMessageManager;
        private readonly ISubmissionLogManager _submissionLogManager;
        private readonly IMessageBackgroundWorker _gatherDataWorker = new NonThreadedWorker();

        /// <summary>
        /// Null when the submission data does not implement IBatchSubmissionData.
        /// </summary>
        private IBatchSubmissionData BatchSubmissionData
        {
            get { return _submissionData as IBatchSubmissionData; }
        }

        /// <summary>
        /// Applies the schema version, flags, live and test URLs, and timeout to the configuration
        /// before listeners are notified, so their handlers already see the new settings.
        /// </summary>
        private void OnVersionCheckMessageComplete(object sender, MessageResultVersionCheckEventArgs args)
        {
            var checkForUpdatesResult = args.MessageResultVersionCheck;
            Logger.Log(LogEntryType.Information, "InYearSchema = " + checkForUpdatesResult.InYearSchema + " : InYearSchemaVersion = " + checkForUpdatesResult.InYearSchemaVersion);

            _submissionData.SetSchemaVersion(checkForUpdatesResult.InYearSchema, checkForUpdatesResult.InYearSchemaVersion);
            IConfigurationData configurationData = _submissionData.ConfigurationData;

            configurationData.CaptureUserDefinedData = checkForUpdatesResult.CaptureUserDefinedData;
            configurationData.EnableDisconnectTime = checkForUpdatesResult.EnableDisconnectTime;

            configurationData.PayeUrlLive = checkForUpdatesResult.PayeUrlLive;
            configurationData.ExbUrlLive = checkForUpdatesResult.ExbUrlLive;
            configurationData.VatUrlLive = checkForUpdatesResult.VatUrlLive;
            configurationData.CisUrlLive = checkForUpdatesResult.CisUrlLive;
            configurationData.PayeUrlTest = checkForUpdatesResult.PayeUrlTest;
            configurationData.ExbUrlTest = checkForUpdatesResult.ExbUrlTest;
            configurationData.VatUrlTest = checkForUpdatesResult.VatUrlTest;
            configurationData.CisUrlTest = checkForUpdatesResult.CisUrlTest;
            configurationData.UrlTimeout = checkForUpdatesResult.UrlTimeout;

            if (VersionCheckMessageComplete != null)
            {
                VersionCheckMessageComplete(sender, args);
            }
        }

        private void OnInitialMessageComplete(object sender, MessageResultInitialEventArgs args)
        {
            if (InitialMessageComplete != null)
            {
                InitialMessageComplete(sender, args);
            }
        }

        private void OnFinalMessageComplete(object sender, MessageResultFinalEventArgs args)
        {
            if (FinalMessageComplete != null)
            {
                FinalMessageComplete(sender, args);
            }
        }

        /// <summary>
        /// Only the GatherDataProgressArgs carried in UserState is passed on. The percentage is
        /// dropped, and OnGatherDataProgress always reports 0 anyway.
        /// </summary>
        private void GatherDataProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (GatherDataProgress != null)
            {
                GatherDataProgress(sender, e.UserState as GatherDataProgressArgs);
            }
        }

        private void DoGatherData(object sender, DoWorkEventArgs e)
        {
            _hmrcMessageManager.GatherData();
        }

        /// <summary>
        /// Listeners are told first, then the per-call progress handler from GatherData is
        /// detached.
        /// </summary>
        private void GatherDataCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnGatherDataComplete(this, new GatherDataCompleteArgs());
            _submissionData.GatherDataProgress -= OnGatherDataProgress;
        }

        /// <summary>
        /// Progress path: submission data raises GatherDataProgress, then the worker's
        /// ReportProgress, then GatherDataProgressChanged, then this class's GatherDataProgress.
        /// </summary>
        private void OnGatherDataProgress(object sender, GatherDataProgressArgs args)
        {
            _gatherDataWorker.ReportProgress(0, args);
        }

        private void OnGatherDataComplete(object sender, GatherDataCompleteArgs args)
        {
            if (GatherDataComplete != null)
            {
                GatherDataComplete(sender, args);
            }
        }

        /// <summary>
        /// Build results are stored before listeners run. Only the P35P14 subclass carries a
        /// cessation date.
        /// </summary>
        private void OnBuildFormComplete(object sender, BuildFormCompleteArgs args)
        {
            _submissionData.FileName = args.FileName;
            _submissionData.FormCount = args.FormCount;
            _submissionData.ValidationResults = args.ValidationResults;

            if (args is P35P14BuildFormCompleteArgs)
            {
                _submissionData.CessationDate = (args as P35P14BuildFormCompleteArgs).CessationDate;
            }

            if (BuildFormComplete != null)
            {
                BuildFormComplete(sender, args);
            }
        }

        private void OnSubmissionProgress(object sender, PollResultArgs args)
        {
            if (SubmissionProgress != null)
            {
                SubmissionProgress(sender, args);
            }
        }

        private void OnDisconnectEnabled(object sender, DisconnectArgs args)
        {
            if (DisconnectEnabled != null)
            {
                DisconnectEnabled(sender, args);
            }
        }

        /// <summary>
        /// Order matters here. Results are saved first. A snapshot of CurrentState is taken only
        /// after that, so the client and the log see the final values. Listeners are raised before
        /// the final Sage message is sent.
        /// </summary>
        private void OnSubmissionComplete(object sender, SubmissionResultArgs args)
        {
            _submissionData.SubmissionResult = args.Result;
            _submissionData.CorrelationID = args.CorrelationID;
            _submissionData.PollingTime = args.TotalSeconds;
            _submissionData.IRMark = args.IRMark;
            _submissionData.IRMarkReceipt = args.IRMarkReceipt;
            _submissionData.Message = args.Message;
            _submissionData.SubmissionErrors = args.Errors;
            _submissionData.InitialUrl = args.InitialUrl;

            if (args.Result == SubmissionResult.DisconnectedAfterSubmission)
            {
                // Only a submission that was disconnected after posting keeps a URL to reconnect
                // to.
                _submissionData.ReconnectUrl = args.Url;
            }

            // MinValue means no date has been recorded yet. DateCalculator.Now honours a frozen
            // clock if one is set.
            if (_submissionData.SubmissionDate == DateTime.MinValue)  //for disconnected submissions the result's date is to be preferred
            {
                _submissionData.SubmissionDate = DateCalculator.Now;
            }

            SubmissionStateData submissionState = _submissionData.CurrentState;

            ClientData.NotifySubmissionComplete(submissionState);

            if (args.Result != SubmissionResult.DisconnectedBeforeSubmission)
            {
                // No log update is made when the disconnect happened before submission.
                _submissionLogManager.UpdateSubmission(submissionState);
            }

            if (SubmissionComplete != null)
            {
                SubmissionComplete(sender, args);
            }

            if (args.Result == SubmissionResult.DisconnectedAfterSubmission ||
                args.Result == SubmissionResult.DisconnectedBeforeSubmission)
            {
                // Disconnected submissions skip the Sage final message, but listeners still get
                // FinalMessageComplete, here with empty args, so the sequence ends the same way
                // either way.
                OnFinalMessageComplete(this, new MessageResultFinalEventArgs());
            }                
            else
            {
                // Its completion comes back through OnFinalMessageComplete.
                _sageMessageManager.SendSageFinalMessage();
            }
        }

        private ISubmissionClientData ClientData
        {
            get { return _submissionData.ClientData; }
        }
        #endregion

        /// <summary>
        /// RunWorkerAsync runs DoWork and then RunWorkerCompleted inline, with no error and no
        /// cancellation reported. The events are invoked without null checks, so all three must
        /// have handlers; Submitter attaches them in its constructor. An exception thrown from
        /// DoWork leaves RunWorkerAsync and skips RunWorkerCompleted. Cancellation is not
        /// supported: CancelAsync does nothing and CancellationPending is always false.
        /// </summary>
        private class NonThreadedWorker : IMessageBackgroundWorker
        {
            public event DoWorkEventHandler DoWork;
            public event RunWorkerCompletedEventHandler RunWorkerCompleted;
            public event ProgressChangedEventHandler ProgressChanged;

            public void RunWorkerAsync(object o)
            {
                DoWork(this, new DoWorkEventArgs(o));
                RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, null, false));
            }

            public void ReportProgress(int percentComplete)
            {
                ReportProgress(percentComplete, null);
            }

            public void ReportProgress(int percentComplete, object userState)
            {
                ProgressChanged(this, new ProgressChangedEventArgs(percentComplete, userState));
            }

            public void CancelAsync()
            {
            }

            public bool CancellationPending
            {
                get { return false; }
            }
        }
    }
}
