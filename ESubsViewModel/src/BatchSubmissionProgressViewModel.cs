/*
 * Runs a batch submission one company at a time by chaining the submitter's asynchronous steps
 * through events: prepare data, version check message, gather data, build form, initial message,
 * submit, and final message. Each handler detaches itself before it attaches the next step's
 * handler and starts that step, so each step runs once per company and handlers don't build up
 * across companies. Progress, CurrentCompanyDescription and Polling are bound to the view and
 * updated as the steps report. When the final message completes, the submitter either moves to the
 * next submission, which starts the chain again, or the collected batch results go to the batch
 * results page.
 */
using ESubs.Model.Interfaces;
using ESubs.ViewModel.Resources;
using System;
using System.Diagnostics;

namespace ESubs.ViewModel
{
    public class BatchSubmissionProgressViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Ticks every 10 ms during a poll wait so the retry countdown text keeps refreshing. It is
        /// stopped when the submission completes.
        /// </summary>
        private readonly System.Windows.Threading.DispatcherTimer _dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Measures the time since the last still-running poll result. HandleTimerTick compares it
        /// with _pollSeconds to work out the seconds left.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();

        private int _pollSeconds;
        private string _progress;
        private string _currentCompanyDescription;
        private bool _polling;
        /// <summary>
        /// Counts the companies started so far. It is increased at the start of each DoSubmission
        /// and shown as the "n of total" figure.
        /// </summary>
        private int _currentCompanyIndex;

        #endregion

        #region Debug Methods

        public BatchSubmissionProgressViewModel()
        {
        }

        #endregion

        /// <summary>
        /// Starts the chain only if the submitter reports a first submission. With none, nothing
        /// happens and the page stays as it is.
        /// </summary>
        public override void OnViewLoaded()
        {
            if (BatchSubmitter.MoveFirstSubmission())
            {
                DoSubmission();
            }
        }

        /// <summary>
        /// The batch flow needs the shared submitter and data to implement the batch interfaces.
        /// The as casts give null otherwise.
        /// </summary>
        private IBatchSubmitter BatchSubmitter { get { return Submitter as IBatchSubmitter; } }
        private IBatchSubmissionData BatchSubmissionData { get { return SubmissionData as IBatchSubmissionData; } }

        /// <summary>
        /// Starts the chain for the current submission. For example, on the second company of 5 the
        /// description reads "Currently processing 2 of 5 : " followed by the company name. If
        /// preparing the RTI data fails, the method goes straight to the final-message handler with
        /// null arguments, which moves on to the next company or to the results.
        /// </summary>
        private void DoSubmission()
        {
            Progress = "Preparing your data...";
            _currentCompanyIndex++;
            var clientData = BatchSubmissionData.BatchClientData;
            CurrentCompanyDescription = $"Currently processing {_currentCompanyIndex} of {clientData.BatchSubmissionCount} : {clientData.EmployerData.CompanyName}";
            if (BatchSubmitter.PrepareRTIData())
            {
                // The handler is attached before the send, so the completion raised by that send
                // reaches it.
                BatchSubmitter.VersionCheckMessageComplete += new EventHandler<MessageResultVersionCheckEventArgs>(Submitter_VersionCheckMessageComplete);
                BatchSubmitter.SendSageVersionCheckMessage();
            }
            else
            {
                HandleFinalMessageComplete(null, null);
            }
        }

        private void Submitter_VersionCheckMessageComplete(object sender, MessageResultVersionCheckEventArgs e)
        {
            // Detaching first stops this handler from running again when the next company's chain
            // attaches it anew.
            BatchSubmitter.VersionCheckMessageComplete -= Submitter_VersionCheckMessageComplete;
            BatchSubmitter.GatherDataProgress += Submitter_GatherDataProgress;
            BatchSubmitter.GatherDataComplete += Submitter_GatherDataComplete;
            BatchSubmitter.GatherData();
        }

        private void Submitter_GatherDataProgress(object sender, GatherDataProgressArgs e)
        {
            Progress = e.Message;
        }

        private void Submitter_GatherDataComplete(object sender, GatherDataCompleteArgs e)
        {
            BatchSubmitter.GatherDataProgress -= Submitter_GatherDataProgress;
            BatchSubmitter.GatherDataComplete -= Submitter_GatherDataComplete;

            Progress = "Validating your data...";
            BatchSubmitter.BuildFormComplete += HandleBuildFormComplete;
            BatchSubmitter.BuildForm();
        }

        private void HandleBuildFormComplete(object sender, BuildFormCompleteArgs e)
        {
            BatchSubmitter.BuildFormComplete -= HandleBuildFormComplete;
            BatchSubmitter.InitialMessageComplete += HandleInitialMessageComplete;
            BatchSubmitter.SendSageInitialMessage();
        }

        private void HandleInitialMessageComplete(object sender, MessageResultInitialEventArgs e)
        {
            BatchSubmitter.InitialMessageComplete -= HandleInitialMessageComplete;

            // The wizard receives the initial message result first. Submission then starts here
            // without checking that result.
            WizardViewModel.HandleInitialMessageComplete(e);

            Progress = "Sending your data to HMRC...";

            BatchSubmitter.SubmissionProgress += HandleSubmissionProgress;
            BatchSubmitter.SubmissionComplete += HandleSubmissionComplete;
            // FinalMessageComplete stays attached after HandleSubmissionComplete detaches the
            // other two handlers. It removes itself when it fires, then either restarts the chain
            // or leaves the page.
            BatchSubmitter.FinalMessageComplete += HandleFinalMessageComplete;
            BatchSubmitter.Submit();
        }

        /// <summary>
        /// Shows the seconds left before the next poll. For example, with a 30-second wait and 12
        /// seconds elapsed, the retry text is formatted with 18. Once the wait has passed, the last
        /// text is left in place.
        /// </summary>
        private void HandleTimerTick(object sender, EventArgs e)
        {
            if (_stopwatch.Elapsed.Seconds < _pollSeconds)
            {
                Progress = string.Format(ViewModelResources.Retrying, _pollSeconds - _stopwatch.Elapsed.Seconds);
            }
        }

        /// <summary>
        /// Each poll result first resets the text to the polling message. A still-running status
        /// then starts a countdown of e.WaitTime seconds, with the timer started and the stopwatch
        /// restarted from zero.
        /// </summary>
        private void HandleSubmissionProgress(object sender, PollResultArgs e)
        {
            Polling = false;
            Progress = string.Format(ViewModelResources.Polling);
            if (e.Status == PollStatus.StillRunning)
            {
                Polling = true;

                _pollSeconds = e.WaitTime;
                _dispatcherTimer.Interval = TimeSpan.FromMilliseconds(10);
                _dispatcherTimer.Tick += HandleTimerTick;
                _dispatcherTimer.Start();

                _stopwatch.Reset();
                _stopwatch.Start();
            }
        }

        /// <summary>
        /// Stops the countdown and detaches the progress and completion handlers. The final-message
        /// handler is left attached to finish this company.
        /// </summary>
        private void HandleSubmissionComplete(object sender, SubmissionResultArgs e)
        {
            Polling = false;
            Progress = ViewModelResources.ProcessingResults;

            if (_dispatcherTimer.IsEnabled)
            {
                _dispatcherTimer.Stop();
                _dispatcherTimer.Tick -= HandleTimerTick;
            }
            if (_stopwatch.IsRunning)
            {
                _stopwatch.Stop();
            }

            BatchSubmitter.SubmissionProgress -= HandleSubmissionProgress;
            BatchSubmitter.SubmissionComplete -= HandleSubmissionComplete;
        }

        /// <summary>
        /// Also called directly with null arguments when data preparation fails. After the last
        /// company, the batch results from the shared data are handed to the batch results page's
        /// view model before the view switches to it.
        /// </summary>
        private void HandleFinalMessageComplete(object sender, MessageResultFinalEventArgs e)
        {
            BatchSubmitter.FinalMessageComplete -= HandleFinalMessageComplete;

            if (BatchSubmitter.MoveNextSubmission())
            {
                DoSubmission();
            }
            else
            {
                var viewModel = WizardViewModel.GetViewModel(WizardPage.BatchResults) as BatchResultsViewModel;
                viewModel.BatchResults = BatchSubmissionData.BatchResults;
                WizardViewModel.ChangeView(WizardPage.BatchResults);
            }
        }

        #region Properties

        /// <summary>
        /// The user cannot submit from this page, because the progress runs on its own.
        /// </summary>
        public override bool CanSubmit { get { return false; } }

        public string Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                RaisePropertyChanged("Progress");
            }
        }

        public string CurrentCompanyDescription
        {
            get { return _currentCompanyDescription; }
            set
            {
                _currentCompanyDescription = value;
                RaisePropertyChanged("CurrentCompanyDescription");
            }
        }

        public bool Polling
        {
            get { return _polling; }
            set
            {
                _polling = value;
                RaisePropertyChanged("Polling");
            }
        }

        #endregion
    }
}
