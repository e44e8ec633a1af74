/*
 * The wizard as its pages reach it. The submission page copies the submitter's completion data
 * into the result properties here, then calls either ChangeView(WizardPage.Results) or, after a
 * disconnect, DisconnectCompleted.
 */
using System;
using System.Collections.ObjectModel;
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	/// <summary>
	/// The wizard as its pages and its window see it.
	/// </summary>
	public interface IWizardViewModel
	{
		event EventHandler BeginDisconnecting;
		event EventHandler Disconnected;

		ViewModelBase CurrentViewModel { get; }
		ISubmissionData SubmissionData { get; }
		SubmissionResult SubmissionResult { get; set; }
		bool SubmissionPassed { get; }
		bool Tas { get; }
		bool DisconnectEnabled { get; set; }

		/// <summary>
		/// These are written together by the submission page when the submitter reports completion,
		/// so they are read only after that point.
		/// </summary>
		string CorrelationID { get; set; }
		DateTime TimeStamp { get; set; }
		string Message { get; set; }
		ReadOnlyCollection<SubmissionError> Errors { get; set; }
		string LogPath { get; set; }

		ViewModelBase GetViewModel(WizardPage page);
		void ChangeView(WizardPage page);
		void HandleBuildFormComplete(BuildFormCompleteArgs e);
		void HandleInitialMessageComplete(MessageResultInitialEventArgs e);
		void Disconnect();
		void DisconnectCompleted();
	}
}
