/*
 * Gives the credentials page the credentials and employer data held in the shared submission data.
 * It uses the outgoing form type to decide which of the tax office, VAT registration, branch and
 * accounts office fields are shown. Back goes to the welcome page and forward goes to validation,
 * and submitting is allowed while printing is not.
 */
using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public class CredentialsViewModel: ViewModelBase
	{
		#region Properties

		public SubmissionCredentials Credentials { get { return SubmissionData.ClientData.Credentials; } }

		public EmployerData EmployerData { get { return SubmissionData.ClientData.EmployerData; } }

		public bool TaxOfficeVisible { get { return !VATRegVisible; } }

		public bool VATRegVisible
		{
			get
			{
				// AES1 and PCG1 are treated as the VAT forms, so they show the VAT number instead
				// of the tax office; ValidationViewModel.IsVATForm tests the same pair, so change
				// both together.
				return SubmissionData.FormType == OutgoingFormType.AES1 ||
				       SubmissionData.FormType == OutgoingFormType.PCG1;
			}
		}

		public bool BranchDetailsVisible { get { return SubmissionData.FormType == OutgoingFormType.PCG1; } }

		public bool AccountsOfficeRefVisible
		{
			get
			{
				return SubmissionData.FormType == OutgoingFormType.EAS ||
							 SubmissionData.FormType == OutgoingFormType.NVR ||
							 SubmissionData.FormType == OutgoingFormType.EPS ||
							 SubmissionData.FormType == OutgoingFormType.FPS ||
							 SubmissionData.FormType == OutgoingFormType.EYU;
			}
		}

		#endregion

		#region ViewModelBase

		public override WizardPage NextPage { get { return WizardPage.Validation; } }

		public override WizardPage LastPage { get { return WizardPage.Welcome; } }

		public override bool CanPrint { get { return false; } }

		public override bool CanSubmit { get { return true; } }

		#endregion		
	}
}
