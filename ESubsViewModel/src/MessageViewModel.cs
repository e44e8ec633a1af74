using ESubs.Model.Interfaces;

namespace ESubs.ViewModel
{
	public class MessageViewModel : ViewModelBase
	{
		#region Properties

		/// <summary>
		/// Gets the next page to view.
		/// </summary>
		/// <remarks>May depend on CanProceed. If the submission cannot continue, an error has already been signalled so report that to the user.</remarks>
		public override WizardPage NextPage
		{
			get
			{
				// Each information page is specific to a form type. FPS splits on the
				// small-employer subtype.
				if (CanProceed && SubmissionData != null)
				{
					if (SubmissionData.FormType == OutgoingFormType.P35P14)
						return WizardPage.InformationP35P14;

					if (SubmissionData.FormType == OutgoingFormType.NVR)
						return WizardPage.InformationNVR;

					if (SubmissionData.FormType == OutgoingFormType.EAS)
						return WizardPage.InformationEAS;

					if (SubmissionData.FormType == OutgoingFormType.EPS)
						return WizardPage.InformationEPS;

					if (SubmissionData.FormType == OutgoingFormType.FPS)
					{
					    return SubmissionData.FormSubType != OutgoingFormSubType.SmallEmployerFPS ? WizardPage.InformationFPS : WizardPage.InformationSFPS;
					}

					if (SubmissionData.FormType == OutgoingFormType.EYU)
						return WizardPage.InformationEYU;
				}

				// Form types with no information page go straight to submission. When the
				// submission cannot proceed, the base page is used instead.
				return CanProceed ? WizardPage.Submission : base.NextPage;
			}
		}
		public override bool SubmissionComplete { get { return true; } }

		/// <summary>
		/// Gets a value indicating whether submitting is possible.
		/// </summary>
		public override bool CanSubmit { get { return false; } }

		#region Bindings

		/// <summary>
		/// Gets or sets a value indicating whether the submission can proceed.
		/// </summary>
		public bool CanProceed { get; set; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		public string Message { get; set; }
		#endregion

		#endregion			
	}
}
