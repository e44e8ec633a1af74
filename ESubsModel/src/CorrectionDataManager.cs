/*
 * Forwards correction work to two managers built together from the same client data: FPS
 * difference and summary updates go to one, EYU ones to the other. Both fields are null after the
 * parameterless constructor, so Initialise must run before any other call or the forwarding throws
 * NullReferenceException.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class CorrectionDataManager : ICorrectionDataManager
	{
    private IFPSDataManager _fpsDataManager;
    private IEYUDataManager _eyuDataManager;

		public CorrectionDataManager()
		{
			
		}

    public CorrectionDataManager(ISubmissionClientData clientData)
    {
      Initialise(clientData);
    }

    public void Initialise(ISubmissionClientData clientData)
    {
      _fpsDataManager = new FPSDataManager(clientData);
      _eyuDataManager = new EYUDataManager(clientData);
    }

    public FPSData CalculateDifferences(FPSData originalData)
    {
      return _fpsDataManager.CalculateDifferences(originalData);
    }

    public void AddOrUpdateFPSSummaryFromFPS()
    {
      _fpsDataManager.AddOrUpdatePeriodData();
    }

    public EYUData CalculateDifferences(EYUData originalData)
    {
      return _eyuDataManager.CalculateDifferences(originalData);
    }

    public void UpdateFPSSummaryFromEYU()
    {
      _eyuDataManager.AddOrUpdatePeriodData();
    }
  }
}
