using System.Windows.Input;

namespace ESubs.ViewModel
{
	/// <summary>
	/// The first page of the wizards. The data capture page, opened from here, returns here and
	/// leads to the same next page.
	/// </summary>
	public class WelcomeViewModel : ViewModelBase
	{
		private readonly WizardPage _nextPage;
		private readonly bool _canSubmit;
		private RelayCommand _dataCaptureCommand;

		public WelcomeViewModel(WizardPage nextPage, bool canSubmit)
		{
			_nextPage = nextPage;
			_canSubmit = canSubmit;
		}

		public override WizardPage NextPage { get { return _nextPage; } }

		public override bool CanSubmit { get { return _canSubmit; } }

		public ICommand DataCaptureCommand
		{
			get
			{
				return _dataCaptureCommand ?? (_dataCaptureCommand = new RelayCommand(action => WizardViewModel.ChangeView(WizardPage.DataCapture)));
			}
		}
	}
}
