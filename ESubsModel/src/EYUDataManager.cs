/*
 * Turns an earlier year update into differences against the FPS summaries already held in the log,
 * and writes the client's update data back to that log. CalculateDifferences looks up the logged
 * summary for each employment by employee reference, payroll ID and the client's pertains-to date.
 * It subtracts the logged to-date amounts from the submitted ones and then rebuilds the employee's
 * PAYE and NIC liabilities from the adjusted employments. ProcessExcludedEmployees reports an
 * employee who has no logged summary at the year end of the submit date. All methods rely on the
 * LogManager and ClientData held by the base DataManager.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class EYUDataManager : DataManager, IEYUDataManager
	{
		public EYUDataManager(string folderPath) : base(new SummaryLogManager(), folderPath)
		{
		}

		public EYUDataManager(ISummaryLogManager logManager, ISubmissionClientData clientData) : base(logManager, clientData)
		{
		}

		public EYUDataManager(ISubmissionClientData clientData) : base(clientData)
		{
		}

		/// <summary>
		/// Works in place: the employments inside originalData are changed and the same instance is
		/// returned. For example, a submitted TaxablePay of 12000 against a logged
		/// TotalTaxablePayTD of 10000 leaves 2000.
		/// </summary>
		public EYUData CalculateDifferences(EYUData originalData)
		{
			foreach (var employeeData in originalData.Employees)
			{
				// Counts the employments of this employee that matched a logged summary.
				// Employments without a summary keep their submitted values and add nothing to the
				// employee totals.
				var count = 0;
				foreach (var employment in employeeData.Employments)
				{
					var fpsData = LogManager.GetFPSSummary(employeeData.EmployeeReference, employment.PayrollID, ClientData.PertainsToDate);
					if (fpsData != null)
					{
						employment.TaxablePay -= fpsData.TotalTaxablePayTD;
						employment.Tax -= fpsData.TotalTaxPaidTD;
						employment.StudentLoanRecovered -= fpsData.StudentLoansTD;
						employment.SSP -= fpsData.SSPPaidTD;
						employment.SMP -= fpsData.SMPPaidTD;
						employment.SAP -= fpsData.SAPPaidTD;
						employment.OSPP -= fpsData.OSPPPaidTD;
						employment.ASPP -= fpsData.ASPPPaidTD;
						employment.DRincome -= fpsData.DRincome;
						
						// NIC differences must be worked out before AdjustNICLiability below,
						// because that method sums the NIC rows' year-to-date fields and should
						// see the differences.
						CalculateNicDifferences(employment.NICData, fpsData.NICData);
						CalculateTrivialCommutationDifferences(employment, fpsData);
						CalculateFlexibleDrawDownDifferences(employment, fpsData);

						// The employee's totals are zeroed only before the first matched
						// employment, so they become a sum of differences. For example,
						// employments with PAYE liabilities of 300 and 200 give 500. If no
						// employment matches, the employee keeps its submitted liabilities.
						if (count == 0)
						{
							employeeData.NICLiability = 0;
							employeeData.PAYELiability = 0;
						}

						employeeData.NICLiability += AdjustNICLiability(employment);
						employeeData.PAYELiability += AdjustPAYELiability(employment);
						
						count++;
					}
				}
				
			}

			return originalData;
		}

		/// <summary>
		/// Stores the client's current EYUData through the log manager's add-or-update call.
		/// </summary>
		public void AddOrUpdatePeriodData()
		{
			LogManager.AddOrUpdateFPSSummary(ClientData.EYUData);
		}

		/// <summary>
		/// Returns an empty list when eyuEmployee is null. Only the first employment's payroll ID
		/// is compared, so every employee here needs at least one employment or the indexer throws.
		/// Each matching employee entry adds one exclusion.
		/// </summary>
		public List<EYUExclusionData> ProcessExcludedEmployees(IEYUExclusionDataProvider eyuEmployee, DateTime submitDate)
		{
			var exclusionDatas = new List<EYUExclusionData>();

			foreach (var employeeData in ClientData.EYUData.Employees)
			{
				if (eyuEmployee == null)
					continue;

				// Lookup date is DateCalculator's year end for the calendar year of submitDate. A
				// match is excluded only when no summary is found.
				if (employeeData.EmployeeReference == eyuEmployee.Reference && employeeData.Employments[0].PayrollID == eyuEmployee.PayrollID
					&& LogManager.GetFPSSummary(eyuEmployee.Reference, eyuEmployee.PayrollID, DateCalculator.YearEndDateForYear(submitDate.Year)) == null)
				{
					exclusionDatas.Add(new EYUExclusionData
					{
						EmployeeReference = eyuEmployee.Reference,
						PayrollID = eyuEmployee.PayrollID,
						ExclusionReason = EYUExclusionReason.NoPayment
					});
				}
			}

			return exclusionDatas;
		}

		/// <summary>
		/// Every submitted row is reduced by every logged row with the same table letter. For
		/// example, submitted A with EmpeeContribnsYTD 500 and logged A with 350 leaves 150. A
		/// submitted letter with no logged counterpart keeps its full values.
		/// </summary>
		protected override void CalculateNicDifferences(List<NicData> submittedData, List<NicData> logData)
		{
			foreach (var submittedItem in submittedData)
			{
				foreach (var logItem in logData)
				{
					if (submittedItem.TableLetter == logItem.TableLetter)
					{
						submittedItem.GrossEarningsForNICsYTD -= logItem.GrossEarningsForNICsYTD;
						submittedItem.EarningsAtLEL -= logItem.EarningsAtLEL;
						submittedItem.EarningsLELToPT -= logItem.EarningsLELToPT;
						submittedItem.EarningsPTToUAP -= logItem.EarningsPTToUAP;
						submittedItem.EarningsUAPToUEL -= logItem.EarningsUAPToUEL;
						submittedItem.EarningsPTToUEL -= logItem.EarningsPTToUEL;
						submittedItem.EmpeeContribnsYTD -= logItem.EmpeeContribnsYTD;
						submittedItem.TotalEmpNICYTD -= logItem.TotalEmpNICYTD;
						submittedItem.TotalEmpNIC -= logItem.TotalEmpNIC;
						submittedItem.EmpeeContribns -= logItem.EmpeeContribns;
						submittedItem.PaySubjectToNIC -= logItem.PaySubjectToNIC;
					}
				}
			}

			// Runs after the subtraction, so any rows it appends are not reduced again.
			AdjustIncorrectCategory(submittedData, logData);
		}

		/// <summary>
		/// When HasCompleteNiCategoryChange reports a change, each row it yields is turned into a
		/// reversing entry and appended to submittedData. That entry then counts toward
		/// AdjustNICLiability.
		/// </summary>
		protected override void AdjustIncorrectCategory(List<NicData> submittedData, List<NicData> logData)
		{
			IEnumerable<NicData> nicData;

			if (HasCompleteNiCategoryChange(submittedData, logData, out nicData))
			{
				foreach (var data in nicData)
				{
					// Period figures are taken from the YTD values before those are negated;
					// reversing the order would leave the period figures positive. For example,
					// EmpeeContribnsYTD 150 gives EmpeeContribns -150 and EmpeeContribnsYTD -150.
					data.EmpeeContribns = data.EmpeeContribnsYTD * -1d;
					data.TotalEmpNIC = data.TotalEmpNICYTD * -1d;
					data.PaySubjectToNIC = data.GrossEarningsForNICsYTD * -1d;

					data.EarningsAtLEL = data.EarningsAtLEL * -1d;
					data.EarningsLELToPT = data.EarningsLELToPT * -1d;
					data.EarningsPTToUAP = data.EarningsPTToUAP * -1d;
					data.EarningsUAPToUEL = data.EarningsUAPToUEL * -1d;
					data.EarningsPTToUEL = data.EarningsPTToUEL * -1d;

					data.EmpeeContribnsYTD = data.EmpeeContribnsYTD * -1d;
					data.TotalEmpNICYTD = data.TotalEmpNICYTD * -1d;
					data.GrossEarningsForNICsYTD = data.GrossEarningsForNICsYTD * -1d;

					submittedData.Add(data);
				}
			}
		}

		/// <summary>
		/// Example: Tax 400 plus StudentLoanRecovered 50 stores and returns 450.
		/// </summary>
		private static double AdjustPAYELiability(EYUEmploymentData employment)
		{
			employment.PAYELiability = employment.Tax + employment.StudentLoanRecovered;

			return employment.PAYELiability;
		}

		private static double AdjustNICLiability(EYUEmploymentData employment)
		{
			// Reset first so a repeated call does not add onto an earlier total. The sum covers
			// employer and employee YTD for every row, including appended reversal rows.
			employment.NICLiability = 0d;

			foreach (var nicData in employment.NICData)
			{
				employment.NICLiability += nicData.TotalEmpNICYTD + nicData.EmpeeContribnsYTD;
			}

			return employment.NICLiability;
		}
	}
}
