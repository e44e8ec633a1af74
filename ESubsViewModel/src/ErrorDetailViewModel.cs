namespace ESubs.ViewModel
{
	public class ErrorDetailViewModel : ViewModelBase
	{
		#region Properties

		/// <summary>
		/// Gets the error help page URL.
		/// </summary>
		public string Source
		{
			get 
			{
				var url = string.Empty;

				// Two help sites, chosen by the Tas flag. Both take the product family as its
				// integer enum value, plus the error code.
				url = WizardViewModel.Tas ? "http://support.vendor-one.example/Services/hmrcerrors.aspx" : "http://www.vendor-two.example/Services/hmrcerrors.aspx";
				
				// ErrorCode is inserted without URL encoding. If it is null, the parameter is
				// empty.
				return string.Format("{0}?ProductFamily={1}&ErrorCode={2}", url, (int)SubmissionData.ClientData.ApplicationData.ProductFamily, ErrorCode);
			}
		}

		public string ErrorCode { get; set; }

		#endregion

		#region Overrides

		public override WizardPage LastPage { get { return WizardPage.Errors; } }

		/// <summary>
		/// Gets a value indicating whether printing is possible
		/// </summary>
		public override bool CanPrint { get { return true; } }

		/// <summary>
		/// Gets a value indicating whether submitting is possible.
		/// </summary>
		public override bool CanSubmit { get { return false; } }

		#endregion
	}
}
