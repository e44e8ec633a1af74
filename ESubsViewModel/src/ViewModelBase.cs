using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	/// <summary>
	/// Base of the wizard pages. The wizard sets the submitter, the submission data and itself on
	/// each page it registers, and moves on to NextPage or back to LastPage.
	/// </summary>
	public abstract class ViewModelBase : ObservableObject
	{
		public ISubmitter Submitter { get; set; }

		public ISubmissionData SubmissionData { get; set; }

		public IWizardViewModel WizardViewModel { get; set; }

		public virtual WizardPage NextPage { get { return WizardPage.None; } }

		public virtual WizardPage LastPage { get { return WizardPage.None; } }

		public virtual bool CanPrint { get { return false; } }

		public abstract bool CanSubmit { get; }

		/// <summary>
		/// True on the pages shown once the submission is over, where the wizard closes without
		/// asking.
		/// </summary>
		public virtual bool SubmissionComplete { get { return false; } }

		/// <summary>
		/// Called by the page's view once it has loaded.
		/// </summary>
		public virtual void OnViewLoaded()
		{
		}
	}
}
