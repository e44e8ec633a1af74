using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	/// <summary>
	/// An FPS reports year-to-date figures as they stand, so its only correction against the
	/// stored summary is for NI letters: a letter reported before that the payroll no longer holds
	/// was used in error, and is reported again with zero values.
	/// </summary>
	public class FPSDataManager : DataManager, IFPSDataManager
	{
		public FPSDataManager(ISubmissionClientData clientData) : base(clientData)
		{
		}

		/// <summary>
		/// Changes originalData in place and returns the same object. Employments with no stored
		/// summary are left as they are.
		/// </summary>
		public FPSData CalculateDifferences(FPSData originalData)
		{
			foreach (var employeeData in originalData.Employees)
			{
				foreach (var employment in employeeData.Employments)
				{
					var fpsData = LogManager.GetFPSSummary(employeeData.EmployeeReference, employment.PayrollID, ClientData.PertainsToDate);
					if (fpsData != null)
					{
						CalculateNicDifferences(employment.NICData, fpsData.NICData);
					}
				}
			}

			return originalData;
		}

		public void AddOrUpdatePeriodData()
		{
			LogManager.AddOrUpdateFPSSummary(ClientData.FPSData);
		}

		/// <summary>
		/// The submitted rows already hold the year-to-date values, so rows of a letter in both
		/// sets are kept as submitted.
		/// </summary>
		protected override void CalculateNicDifferences(List<NicData> submittedData, List<NicData> logData)
		{
			AdjustIncorrectCategory(submittedData, logData);
		}

		protected override void AdjustIncorrectCategory(List<NicData> submittedData, List<NicData> logData)
		{
			IEnumerable<NicData> nicData;

			if (HasCompleteNiCategoryChange(submittedData, logData, out nicData))
			{
				foreach (var data in new List<NicData>(nicData))
				{
					submittedData.Add(new NicData { TableLetter = data.TableLetter, SCON = data.SCON });
				}
			}
		}
	}
}
