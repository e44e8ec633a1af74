/*
 * Holds the validation errors and warnings and lets the user open help for one error code. The
 * detail command writes the code into the wizard's registered ErrorDetailViewModel before
 * switching to that page, so the page already has it when shown. Forward goes to the submission
 * page unless SetNextPage has chosen another.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public class ErrorsAndWarningsViewModel : ViewModelBase
	{
		#region Properties
		public ReadOnlyCollection<ValidationResult> Errors { get; set; }
		public ReadOnlyCollection<ValidationResult> Warnings { get; set; }

		public bool HasErrors { get { return Errors != null && Errors.Count > 0; } }

		public bool HasWarnings { get { return Warnings != null && Warnings.Count > 0; } }

		public override WizardPage NextPage { get { return _nextPage; } }

		public override bool CanPrint { get { return true; } }

		public override bool CanSubmit { get { return false; } }

		public ICommand ErrorDetailCommand
		{
			get
			{
				if (_errorDetailCommand == null)
					_errorDetailCommand = new RelayCommand(action => ViewErrorDetail(action.ToString()));
				return _errorDetailCommand;
			}
		}
		#endregion

		public void SetNextPage(WizardPage nextPage)
		{
			_nextPage = nextPage;
		}

		private void ViewErrorDetail(string errorCode)
		{
			(WizardViewModel.GetViewModel(WizardPage.ErrorDetail) as ErrorDetailViewModel).ErrorCode = errorCode;
			WizardViewModel.ChangeView(WizardPage.ErrorDetail);
		}

		private RelayCommand _errorDetailCommand;

		private WizardPage _nextPage = WizardPage.Submission;
	}
}
