/*
 * Runs form building and then the initial message each time the validation page loads. It also
 * shows the employer name with either the VAT number or the tax office reference. On build
 * completion it unhooks, passes the result to the wizard, then hooks and sends the initial
 * message, whose result also goes to the wizard.
 */
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public class ValidationViewModel : ViewModelBase
	{
		#region Overrides

		/// <summary>
		/// Validation starts each time the view loads. Each load adds a BuildFormComplete
		/// handler, which removes itself once it has been called.
		/// </summary>
		public override void OnViewLoaded()
		{
			DoValidation();
		}

		/// <summary>
		/// Gets a value indicating whether submitting is possible.
		/// </summary>
		public override bool CanSubmit { get { return false; } }
		#endregion

		#region Bindings

		public string CompanyName { get { return SubmissionData.ClientData.EmployerData.CompanyName; } }

		public string CompanyDetailsLabel { get { return IsVATForm() ? "VAT Registration No:" : "Tax Office\\Reference:"; } }

		public string CompanyDetails
		{
			get
			{
				// For AES1 and PCG1 the VAT number is shown; otherwise district and reference are
				// joined with a backslash, e.g. 123 and AB456 give 123\AB456.
				return IsVATForm()
					? SubmissionData.ClientData.EmployerData.VATRegistrationNumber
					: SubmissionData.ClientData.EmployerData.TaxDistrict + "\\" +
					  SubmissionData.ClientData.EmployerData.TaxReference;
			}
		}
		#endregion


		private void DoValidation()
		{
			Submitter.BuildFormComplete += HandleBuildFormComplete;
			Submitter.BuildForm();
		}

		private void HandleBuildFormComplete(object sender, BuildFormCompleteArgs e)
		{
			Submitter.BuildFormComplete -= HandleBuildFormComplete;

			WizardViewModel.HandleBuildFormComplete(e);

			Submitter.InitialMessageComplete += HandleInitialMessageComplete;

			Submitter.SendSageInitialMessage();
		}

		private void HandleInitialMessageComplete(object sender, MessageResultInitialEventArgs e)
		{
			WizardViewModel.HandleInitialMessageComplete(e);

			Submitter.InitialMessageComplete -= HandleInitialMessageComplete;
		}

		private bool IsVATForm()
		{
			return SubmissionData.FormType == OutgoingFormType.AES1 ||
						 SubmissionData.FormType == OutgoingFormType.PCG1;
		}
	}
}
