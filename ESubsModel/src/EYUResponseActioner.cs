/*
 * After an earlier year update response, re-initialises the correction manager with the
 * submission's client data and updates the FPS summaries from it. Initialise must come first. This
 * is skipped while reconnecting, and the response message is not read.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class EYUResponseActioner : IHmrcResponseActioner
	{
		private readonly ICorrectionDataManager _correctionDataManager;

		public EYUResponseActioner(ICorrectionDataManager correctionDataManager)
		{
			_correctionDataManager = correctionDataManager;
		}

		public void Action(ISubmissionData submissionData, GovTalkMessage responseMessage)
		{
			if (submissionData.Reconnecting == false)
			{
				_correctionDataManager.Initialise(submissionData.ClientData);
				_correctionDataManager.UpdateFPSSummaryFromEYU();
			}
		}
	}
}
