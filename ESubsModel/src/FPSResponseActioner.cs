using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class FPSResponseActioner : IHmrcResponseActioner
	{
		private readonly ICorrectionDataManager _correctionDataManager;

		public FPSResponseActioner(ICorrectionDataManager correctionDataManager)
		{
			_correctionDataManager = correctionDataManager;
		}

		/// <summary>
		/// An accepted FPS is added to the stored summaries once; a reconnect does not add it again.
		/// </summary>
		public void Action(ISubmissionData submissionData, GovTalkMessage responseMessage)
		{
			if (submissionData.Reconnecting == false)
			{
				_correctionDataManager.Initialise(submissionData.ClientData);
				_correctionDataManager.AddOrUpdateFPSSummaryFromFPS();
			}
		}
	}
}
