/*
 * Holds the log details reached from the results page: correlation ID, time stamp, message, errors
 * and log path. WizardBaseViewModel sets these through its own Log properties. One command opens
 * Explorer with the log file selected. The other writes an error code into the registered
 * ErrorMoreInfoViewModel and switches to that page.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Input;
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public class LogViewModel : ViewModelBase
	{
		#region Overrides

		public override WizardPage LastPage { get { return WizardPage.Results; } }

		/// <summary>
		/// Gets a value indicating whether printing is possible
		/// </summary>
		public override bool CanPrint { get { return true; } }

		public override bool SubmissionComplete { get { return true; } }

		/// <summary>
		/// Gets a value indicating whether submitting is possible.
		/// </summary>
		public override bool CanSubmit { get { return false; } }
		#endregion

		#region Bindings

		public String CorrelationID { get; set; }

		public DateTime TimeStamp { get; set; }

		public String Message { get; set; }

		public ReadOnlyCollection<SubmissionError> Errors { get; set; }

		public String LogPath { get; set; }
		
		public ICommand OpenLogCommand
		{
			get
			{
				if (_openLogCommand == null)
					_openLogCommand = new RelayCommand(action => OpenLog());
				return _openLogCommand;
			}
		}

		public ICommand MoreInfoCommand
		{
			get
			{
				if (_moreInfoCommand == null)
					_moreInfoCommand = new RelayCommand(action => ViewMoreInfo(action.ToString()));
				return _moreInfoCommand;
			}
		} 
		#endregion

		private void OpenLog()
		{
			// Quotes are stripped from the path before it is wrapped in quotes, so the /select
			// argument stays a single value; a null path becomes empty, e.g. C:\Logs\a.log gives
			// /select,"C:\Logs\a.log".
			Process.Start("explorer.exe", "/select,\"" + (LogPath ?? string.Empty).Replace("\"", string.Empty) + "\"");
		}

		private void ViewMoreInfo(string errorCode)
		{
			(WizardViewModel.GetViewModel(WizardPage.ErrorMoreInfo) as ErrorMoreInfoViewModel).ErrorCode = errorCode;
			WizardViewModel.ChangeView(WizardPage.ErrorMoreInfo);
		}

		private RelayCommand _openLogCommand;
		private RelayCommand _moreInfoCommand;
	}
}
