using ESubs.Model.Interfaces;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
	/// <summary>
	/// The submission page of a single submission: it sends the built form (or, when reconnecting,
	/// asks the gateway again for the answer to an earlier send), shows the polling progress, and
	/// after the final message moves to the results page. A disconnected submission closes the
	/// wizard instead.
	/// </summary>
	public class SubmissionViewModel : ViewModelBase
	{
		private readonly bool _reconnecting;
		private string _progress;

		public SubmissionViewModel() : this(false)
		{
		}

		protected SubmissionViewModel(bool reconnecting)
		{
			_reconnecting = reconnecting;
		}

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

		/// <summary>
		/// Each handler is attached once per send and detached when its step is over.
		/// </summary>
		public override void OnViewLoaded()
		{
			Progress = "Sending your data to HMRC...";

			Submitter.SubmissionProgress += HandleSubmissionProgress;
			Submitter.DisconnectEnabled += HandleDisconnectEnabled;
			Submitter.SubmissionComplete += HandleSubmissionComplete;
			Submitter.FinalMessageComplete += HandleFinalMessageComplete;

			if (_reconnecting)
				Submitter.ReconnectSubmission();
			else
				Submitter.Submit();
		}

		private void HandleSubmissionProgress(object sender, PollResultArgs e)
		{
			// While the gateway has no answer yet, the wait it asked for is shown.
			Progress = e.Status == PollStatus.StillRunning
				? string.Format(ViewModelResources.Retrying, e.WaitTime)
				: ViewModelResources.Polling;
		}

		private void HandleDisconnectEnabled(object sender, DisconnectArgs e)
		{
			WizardViewModel.DisconnectEnabled = e.Enabled;
		}

		private void HandleSubmissionComplete(object sender, SubmissionResultArgs e)
		{
			Submitter.SubmissionProgress -= HandleSubmissionProgress;
			Submitter.DisconnectEnabled -= HandleDisconnectEnabled;
			Submitter.SubmissionComplete -= HandleSubmissionComplete;

			Progress = ViewModelResources.ProcessingResults;
			WizardViewModel.DisconnectEnabled = false;

			WizardViewModel.SubmissionResult = e.Result;
			WizardViewModel.CorrelationID = e.CorrelationID;
			WizardViewModel.TimeStamp = e.TimeStamp;
			WizardViewModel.Message = e.Message;
			WizardViewModel.Errors = e.Errors;
			WizardViewModel.LogPath = e.SubmissionFilePath;
		}

		private void HandleFinalMessageComplete(object sender, MessageResultFinalEventArgs e)
		{
			Submitter.FinalMessageComplete -= HandleFinalMessageComplete;

			var result = WizardViewModel.SubmissionResult;
			if (result == SubmissionResult.DisconnectedAfterSubmission || result == SubmissionResult.DisconnectedBeforeSubmission)
			{
				// The submission goes on in the background: the window closes from the submission
				// page only while the submission is in progress.
				SubmissionData.SubmissionResult = SubmissionResult.InProgress;
				WizardViewModel.DisconnectCompleted();
			}
			else
				WizardViewModel.ChangeView(WizardPage.Results);
		}
	}
}
