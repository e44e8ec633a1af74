namespace ESubs.ViewModel
{
	/// <summary>
	/// The pages of the submission wizards; each wizard registers a view model for the pages it
	/// shows. None is "no page": no next or previous page.
	/// </summary>
	public enum WizardPage
	{
		None,
		Welcome,
		DataCapture,
		Credentials,
		Validation,
		Errors,
		ErrorDetail,
		Message,
		InformationP35P14,
		InformationEAS,
		InformationNVR,
		InformationEPS,
		InformationFPS,
		InformationSFPS,
		InformationEYU,
		Submission,
		BatchSubmissionProgress,
		Results,
		BatchResults,
		Log,
		ErrorMoreInfo,
		PdfViewer
	}
}
