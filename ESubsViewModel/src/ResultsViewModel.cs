/*
 * Reports the submission outcome from the wizard's SubmissionResult and offers a command that
 * moves to the log page.
 */
using System.Windows.Input;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
	public class ResultsViewModel : ViewModelBase
	{
		#region Generic UI Bindings

		public bool SubmissionResultPassed { get { return WizardViewModel.SubmissionResult == ESubs.Model.Interfaces.SubmissionResult.Passed; } }

		/// <summary>
		/// Failed covers every result that is neither Passed nor Unknown, so NotYetConfigured also
		/// shows as failed.
		/// </summary>
		public bool SubmissionResultFailed { get { return !SubmissionResultPassed && !SubmissionResultUnknown; } }

		public bool SubmissionResultUnknown { get { return WizardViewModel.SubmissionResult == ESubs.Model.Interfaces.SubmissionResult.Unknown; } }

		public ICommand ViewLogCommand
		{
			get
			{
				if (_viewLogCommand == null)
					_viewLogCommand = new RelayCommand(action => ViewLog());

				return _viewLogCommand;
			}
		} 
		#endregion

		/// <summary>
		/// Results always count the submission as complete, and submitting is off.
		/// </summary>
		public override bool SubmissionComplete { get { return true; } }

		public override bool CanSubmit { get { return false; } }

		private void ViewLog()
		{
			WizardViewModel.ChangeView(WizardPage.Log);
		}

		private RelayCommand _viewLogCommand;
	}
}
