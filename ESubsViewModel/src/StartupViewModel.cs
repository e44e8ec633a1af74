/*
 * Runs the checks before the wizard or mailbox starts, showing each stage in Progress and raising
 * RequestClose when finished. Each step starts in the completion handler of the one before. The
 * wizard path checks client compatibility, then sends a version check that decides whether to
 * gather data. The mailbox path sends the version check and then loads cached mail.
 * DownloadUpdate, Cancel and Abort record how startup ended.
 */
using System;
using System.Windows;
using ESubs.Model.Interfaces;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
	/// <summary>
	/// Main viewmodel. Basically just does all the checking before anything chunky happens.
	/// </summary>
	public class StartupViewModel : ObservableObject
	{
		/// <summary>
		/// Raised with null event args whenever startup ends, whether it finished, was cancelled or
		/// failed.
		/// </summary>
		public event EventHandler RequestClose;

		#region Properties

		public StartupData StartupData { get; set; }

		public StartupContext Context { get; set; }

		public MailboxDataSource MailboxDataSource { get; set; }
		public string MailboxDataSourceMessage { get; set; }

		public string Progress
		{
			get { return _progress; }
			set
			{
				_progress = value;
				RaisePropertyChanged("Progress");
			}
		}

		public bool DownloadUpdate { get; set; }

		public bool Cancel { get; set; }

		public bool Abort { get; set; }

		#endregion

		public void OnViewLoaded()
		{
			// Any context other than Mailbox, batch submission included, goes through the wizard
			// checks.
			if (Context == StartupContext.Mailbox)
				StartupMailbox();
			else
				StartupWizard();
		}
		
		private void Submitter_GatherDataProgress(object sender, GatherDataProgressArgs e)
		{
			Progress = e.Message;
		}

		private void Submitter_GatherDataComplete(object sender, GatherDataCompleteArgs e)
		{
			Close();
		}

		private void StartupWizard()
		{
			Progress = ViewModelResources.CheckingClientCompatibility;

			var requirementsResult = StartupData.Submitter.MeetsRequirements();

			if (requirementsResult.Status != Status.Ok)
			{
				var component = StartupData.SubmissionData.ClientData.ApplicationData.Name;
				// The label is the previous year and the given year, e.g. a TaxYear of 15 gives
				// 14/15.
				var taxYear = (requirementsResult.TaxYear - 1) + "/" + requirementsResult.TaxYear;
				var message = string.Format(ViewModelResources.CompatibilityErrorClient, component, taxYear);

				// The client message is the default; a component or HMRC server status replaces it
				// with its own text.
				if (requirementsResult.Status == Status.ESubsComponentOutOfDate)
					message = string.Format(ViewModelResources.CompatibilityErrorComponent, component, taxYear);

				if (requirementsResult.Status == Status.HMRCServerOutOfDate)
					message = string.Format(ViewModelResources.CompatibilityErrorHMRC, taxYear);

				MessageBoxEx.Show(message, "Compatibility Error", MessageBoxButton.OK, MessageBoxImage.Error);

				Cancel = true; // Prevent engine startup

				Close(); // Close without performing startup
			}

			// Check for new version
			Progress = ViewModelResources.CheckingForNewVersion;
			// The handler is attached before the message is sent, so its completion is always
			// observed.
			StartupData.Submitter.VersionCheckMessageComplete += Submitter_VersionCheckMessageComplete;
			StartupData.Submitter.SendSageVersionCheckMessage();
		}

		private void StartupMailbox()
		{
			Progress = ViewModelResources.CheckingForNewVersion;
			StartupData.Mailbox.VersionCheckMessageComplete += Mailbox_VersionCheckMessageComplete;
			StartupData.Mailbox.SendSageVersionCheckMessage();
		}

		private void Submitter_VersionCheckMessageComplete(object sender, MessageResultVersionCheckEventArgs e)
		{
			ExtractVersionCheckResults(e);

			// Data is gathered only when no update was accepted, nothing was cancelled and this is
			// not a batch submission; otherwise startup closes at once.
			if (!DownloadUpdate && !Cancel && Context != StartupContext.BatchSubmission)
			{
				Progress = ViewModelResources.Initialising;
				// Closing happens later, in the GatherDataComplete handler.
				StartupData.Submitter.GatherDataProgress += Submitter_GatherDataProgress;
				StartupData.Submitter.GatherDataComplete += Submitter_GatherDataComplete;
				StartupData.Submitter.GatherData();
			}
			else
				Close();
		}

		private void Mailbox_VersionCheckMessageComplete(object sender, MessageResultVersionCheckEventArgs e)
		{
			ExtractVersionCheckResults(e);

			if (!DownloadUpdate && !Cancel)
			{
				// Mail is loaded only when the version check reports the cache as the source; any
				// other source shows a message, sets Abort and closes.
				if (MailboxDataSource == MailboxDataSource.Cache)
				{
					StartupData.Mailbox.IncomingMailComplete += mailbox_IncomingMailComplete;
					Progress = ViewModelResources.LoadingMail;
					StartupData.Mailbox.LoadMail();
				}
				else
				{
					// An empty server message falls back to the resource text.
					if (string.IsNullOrEmpty(MailboxDataSourceMessage))
						MailboxDataSourceMessage = ViewModelResources.MailboxUnavailableMessage;

					MessageBoxEx.Show(MailboxDataSourceMessage, ViewModelResources.HMRCMailbox, MessageBoxButton.OK, MessageBoxImage.Information);
					Abort = true;
					Close();
				}
			}
			else
				Close();
		}

		/// <summary>
		/// Copies the mailbox source and message from the version check and asks about any update.
		/// For a required update, Yes sets DownloadUpdate and No sets Cancel. For an optional
		/// update, No leaves both flags false, so startup goes on. An empty update message is
		/// replaced by a default text.
		/// </summary>
		private void ExtractVersionCheckResults(MessageResultVersionCheckEventArgs e)
		{
			var results = e.MessageResultVersionCheck;
			var itemName = StartupData.SubmissionData.ClientData.ApplicationData.Name;

			MailboxDataSource = results.MailboxDataSource;
			MailboxDataSourceMessage = results.MailboxDataSourceMessage;

			var message = results.UpdateMessage;

			if (results.UpdateStatus == VersionUpdateStatus.UpdateRequired)
			{
				if (string.IsNullOrEmpty(message))
					message = ViewModelResources.MandatoryUpdateMessage;

				if (MessageBoxEx.Show(message, itemName, MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
					DownloadUpdate = true;
				else
					Cancel = true;
			}
			else if (results.UpdateStatus == VersionUpdateStatus.UpdateAvailable)
			{
				if (string.IsNullOrEmpty(message))
					message = ViewModelResources.OptionalUpdateMessage;

				var result = MessageBoxEx.Show(message, itemName, MessageBoxButton.YesNoCancel, MessageBoxImage.Information);

				if (result == MessageBoxResult.Yes)
					DownloadUpdate = true;
				else if (result == MessageBoxResult.Cancel)
					Cancel = true;
			}			
		}

		private void mailbox_IncomingMailComplete(object sender, EventArgs e)
		{
			// The handler removes itself so that it runs for only one load.
			StartupData.Mailbox.IncomingMailComplete -= mailbox_IncomingMailComplete;
			Close();
		}

		private void Close()
		{
			// With no listener, closing does nothing.
			if (RequestClose != null)
				RequestClose(this, null);
		}

		private string _progress = ViewModelResources.Preparing;

		/// <summary>
		/// The processes of the views name the contexts Complete, Reconnect and BatchWizard.
		/// </summary>
		public enum StartupContext
		{
			SingleSubmission,
			BatchSubmission,
			Mailbox,
			/// <summary>
			/// Complete and Reconnect equal SingleSubmission, and BatchWizard equals
			/// BatchSubmission, so comparisons cannot tell them apart.
			/// </summary>
			Complete = SingleSubmission,
			Reconnect = SingleSubmission,
			BatchWizard = BatchSubmission
		}
	}
}
