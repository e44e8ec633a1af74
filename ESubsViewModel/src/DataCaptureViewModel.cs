/*
 * Backs the data capture page, whose next page is fixed by the constructor argument. Back returns
 * to the welcome page, and printing is allowed while submitting is not. It picks the description
 * text and exposes product family flags for the view.
 */
using ESubs.Model.Interfaces;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
	public class DataCaptureViewModel : ViewModelBase
	{
		public DataCaptureViewModel(WizardPage nextPage)
		{
			_nextPage = nextPage;
		}

		#region Properties

		public override WizardPage NextPage { get { return _nextPage; } }

		public override WizardPage LastPage { get { return WizardPage.Welcome; } }

		public override bool CanPrint { get { return true; } }

		public override bool CanSubmit { get { return false; } }

		public string DataCaptureDescription
		{
			get
			{
				// With no submission data the general description is used; only an FPS form from
				// the HomeOffice family gets the HomeOffice text.
				if (SubmissionData != null)
					if (SubmissionData.FormType == OutgoingFormType.FPS &&
						SubmissionData.ClientData.ApplicationData.ProductFamily == ProductFamilyType.HomeOffice)
						return ViewModelResources.DataCaptureDescriptionHomeOffice;

				return ViewModelResources.DataCaptureDescription;
			}
		}

		public bool Tas { get { return WizardViewModel.Tas; } }

		public bool Sage200
		{
			get { return SubmissionData.ClientData.ApplicationData.ProductFamily == ProductFamilyType.Sage200; }
		}

		/// <summary>
		/// Sage is true for any family that is neither Tas nor Sage200.
		/// </summary>
		public bool Sage
		{
			get { return !Tas && !Sage200; }
		}
		#endregion

		private readonly WizardPage _nextPage;
	}
}
