/*
 * Shows error detail opened from the log page: back returns to the log, printing is off, and the
 * submission counts as complete.
 */
namespace ESubs.ViewModel
{
	public class ErrorMoreInfoViewModel : ErrorDetailViewModel
	{
		#region Overrides

		public override WizardPage LastPage { get { return WizardPage.Log; } }

		public override bool CanPrint { get { return false; } }

		public override bool SubmissionComplete
		{
			get { return true; }
		}

		#endregion
	}
}
