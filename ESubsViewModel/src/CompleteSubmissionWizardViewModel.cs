namespace ESubs.ViewModel
{
	/// <summary>
	/// The wizard of one complete submission: welcome, credentials, validation (building the form
	/// and the initial message), errors and warnings, message, the form's information page, then
	/// the submission, its results and its log.
	/// </summary>
	public class CompleteSubmissionWizardViewModel : SingleSubmissionWizardViewModel
	{
		public CompleteSubmissionWizardViewModel(StartupData startupData)
			: base(startupData)
		{
		}

		protected override void InitViewModels()
		{
			AddViewModel(WizardPage.Welcome, new WelcomeViewModel(WizardPage.Credentials, false));
			AddViewModel(WizardPage.DataCapture, new DataCaptureViewModel(WizardPage.Credentials));
			AddViewModel(WizardPage.Credentials, new CredentialsViewModel());
			AddViewModel(WizardPage.Validation, new ValidationViewModel());
			AddViewModel(WizardPage.Errors, new ErrorsAndWarningsViewModel());
			AddViewModel(WizardPage.ErrorDetail, new ErrorDetailViewModel());
			AddViewModel(WizardPage.Message, new MessageViewModel());
			AddViewModel(WizardPage.InformationP35P14, new InformationP35P14ViewModel());
			AddViewModel(WizardPage.InformationEAS, new InformationEASViewModel());
			AddViewModel(WizardPage.InformationNVR, new InformationNVRViewModel());
			AddViewModel(WizardPage.InformationEPS, new InformationEPSViewModel());
			AddViewModel(WizardPage.InformationFPS, new InformationFPSViewModel());
			AddViewModel(WizardPage.InformationSFPS, new InformationSFPSViewModel());
			AddViewModel(WizardPage.InformationEYU, new InformationEYUViewModel());
			AddViewModel(WizardPage.Submission, new SubmissionViewModel());
			AddViewModel(WizardPage.Results, new ResultsViewModel());
			AddViewModel(WizardPage.Log, new LogViewModel());
			AddViewModel(WizardPage.ErrorMoreInfo, new ErrorMoreInfoViewModel());

			CurrentViewModel = ViewModels[WizardPage.Welcome];
		}

		/// <summary>
		/// Only the batch wizard confirms; here the credentials and information pages submit.
		/// </summary>
		protected override bool CanConfirm { get { return false; } }

		protected override bool CanSubmit { get { return CurrentViewModel.CanSubmit; } }

		private void AddViewModel(WizardPage page, ViewModelBase viewModel)
		{
			viewModel.Submitter = Submitter;
			viewModel.SubmissionData = SubmissionData;
			viewModel.WizardViewModel = this;
			ViewModels.Add(page, viewModel);
		}
	}
}
