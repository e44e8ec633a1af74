/*
 * Works out which employees in an FPS are being reported late and offers the late reason codes for
 * a tax year. Initialise stores the employee list and tax year; until it is called, the
 * employee-based properties report nothing late and ApplyLateReason does nothing. Every read of
 * the late-employee properties rescans all employments. ApplyLateReason writes the chosen code
 * into the stored objects, so the caller's list sees the change.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class FPSLateReasonManager : IFPSLateReasonManager
	{
		/// <summary>
		/// Code 5 both labels the relaxation reason in the pre-2017 list and switches on the
		/// relaxed lateness test in IsLate.
		/// </summary>
		private const int QualifiesForOnOrBeforeRelaxationLateReason = 5;
		private List<FPSEmployeeData> _employees;
		private int _taxYear;

		/// <summary>
		/// The list is built afresh on each read; from 2017 it drops code 5, while still keeping -1
		/// with an empty label and 0 for none.
		/// </summary>
		public List<FPSLateReason> ActiveLateReasons
		{
			get 
			{
				if (_taxYear < 2017)
				{
					return new List<FPSLateReason>()
					{
						new FPSLateReason(-1, ""),
						new FPSLateReason(0, "None"),
						new FPSLateReason(1, "A : Notional payment: Payment to Expat by third party or overseas employer"),
						new FPSLateReason(2, "B : Notional payment: Employment related security"),
						new FPSLateReason(3, "C : Notional payment: Other"),
						new FPSLateReason(4, "D : Payment subject to Class 1 NICs but P11D/P9D for tax"),
						new FPSLateReason(QualifiesForOnOrBeforeRelaxationLateReason, "E : Micro Employer using temporary 'on or before' relaxation"),
						new FPSLateReason(6, "F : No working sheet required; Impractical to report"),
						new FPSLateReason(7, "G : Reasonable excuse"),
						new FPSLateReason(8, "H : Correction to earlier submission")
					};
				}
				else
				{
					return new List<FPSLateReason>()
					{
						new FPSLateReason(-1, ""),
						new FPSLateReason(0, "None"),
						new FPSLateReason(1, "A : Notional payment: Payment to Expat by third party or overseas employer"),
						new FPSLateReason(2, "B : Notional payment: Employment related security"),
						new FPSLateReason(3, "C : Notional payment: Other"),
						new FPSLateReason(4, "D : Payment subject to Class 1 NICs but P11D/P9D for tax"),
						new FPSLateReason(6, "F : No working sheet required; Impractical to report"),
						new FPSLateReason(7, "G : Reasonable excuse"),
						new FPSLateReason(8, "H : Correction to earlier submission")
					};
				}     
     }
		}

    public void Initialise(List<FPSEmployeeData> employees, int taxYear)
    {
      this._employees = employees;
      this._taxYear = taxYear;
    }

		// For any employee's employment that matches the temporary "on-or-before" 
		// late reason value.
		public bool QualifiesForOnOrBeforeRelaxation
		{
			get
			{
				if (_employees != null)
				{
					// Only each employee's first employment is checked, so every employee must
					// have at least one employment when this is read; the tax year plays no part
					// here.
					return (null != _employees.Find(e => e.Employments[0].LateReason == QualifiesForOnOrBeforeRelaxationLateReason));
				}
				return false;
			}
		}

    public bool FPSLatePaymentDetected
    {
      get
      {
        return FPSLatePaymentEmployeeCount > 0;
      }
    }

    public int FPSLatePaymentEmployeeCount
    {
      get
      {
        return LateFPSEmployees.Count;
      }
    }

    /// <summary>
    /// Every employment of a late employee gets the code, including employments that were not
    /// themselves late.
    /// </summary>
    public void ApplyLateReason(int lateReason)
    {
      List<FPSEmployeeData> lateFPSEmployees = LateFPSEmployees;
      foreach(FPSEmployeeData employee in lateFPSEmployees)
      {
        employee.Employments.ForEach(emp => emp.LateReason = lateReason);
      }
    }

    private List<FPSEmployeeData> LateFPSEmployees
    {
        get
        {
			var lateEmployees = new List<FPSEmployeeData>();
            if (this._employees != null)
            {
                foreach(FPSEmployeeData employee in this._employees)
				{
					foreach (var employment in employee.Employments)
					{
						if (IsLate(employment))
						{
							lateEmployees.Add(employee);
							// The break stops an employee with several late employments from being
							// added more than once.
							break;
						}
					}
				}
            }
            return lateEmployees;
        }
    }

    private bool IsLate(FPSEmploymentData employment)
    {
      // Returns false, and logs an error, for an unsupported frequency or for period counts it
      // cannot use, so such employments never count as late.
      DateTime paymentDate = employment.PaymentDate;

      // A payment date before today is late straight away, unless the on-or-before relaxation
      // applies; the period arithmetic below decides the remaining cases.
      if (paymentDate.Date < DateCalculator.Today
          && !(_taxYear < 2017 && employment.LateReason == QualifiesForOnOrBeforeRelaxationLateReason))
      {
        return true;
      }
      
      // Get number of periods that relate to the payment.
      int totalPeriods =  employment.PaymentTaxPeriodsCovered;
      int advancedPeriods = employment.PaymentTaxPeriodsAdvanced;

      // Covered periods must be positive and no fewer than advanced ones; for example, 2 covered
      // with 3 advanced is logged and treated as not late.
      if (totalPeriods >0 && totalPeriods >= advancedPeriods)
      {
        // Example: weekly, 3 covered and 1 advanced gives 2, then 1 after the decrement, so the
        // unpaid date is seven days before the payment date. When covered equals advanced, the
        // counter ends at -1 and the date moves one period after the payment date.
        int periodsCounter = totalPeriods - advancedPeriods;

        // The payment date was deemed to be also part of the covered payment period. 
        // To negate this we must subtract 1 from the total period (periodsCounter in this case)
        periodsCounter--;

        DateTime unpaidDate;
        switch(employment.PaymentFrequency)
        {
          case RTIPayFrequencyType.Weekly:
            unpaidDate = employment.PaymentDate.AddDays(-(7 * periodsCounter));
            break;
          case RTIPayFrequencyType.Fortnightly:
            unpaidDate = employment.PaymentDate.AddDays(-(14 * periodsCounter));
            break;
          case RTIPayFrequencyType.FourWeekly:
            unpaidDate = employment.PaymentDate.AddDays(-(28 * periodsCounter));
            break;
          case RTIPayFrequencyType.Monthly:
            unpaidDate = employment.PaymentDate.AddMonths(-(periodsCounter));
            break;
          default:
            Logger.Log(LogEntryType.Error, "Unsupported pay frequency for FPS Late Reason : " + employment.PaymentFrequency);
            return false;
        }

        // On-or-before late reason temporary relaxation: for employers that qualify, 
        // late payments within the current tax month are not flagged. 
        // Only applies to tax years before 2017.
	  
		  if(_taxYear < 2017 && employment.LateReason == QualifiesForOnOrBeforeRelaxationLateReason)
		  {
			// Example: an unpaid date before today but with the same tax month number as today is
			// not late, while one before today with a different tax month number is.
			int taxMonthNow = DateCalculator.GetTaxMonth(DateCalculator.Today);
			int taxMonthOfPaymentDateOrEarlier = DateCalculator.GetTaxMonth(unpaidDate);

			return taxMonthOfPaymentDateOrEarlier != taxMonthNow && unpaidDate < DateCalculator.Today;
		  }
		  else
		  {
			  return (unpaidDate < DateCalculator.Today);
		  }
      }
      else
      {
        Logger.Log(LogEntryType.Error, "Invalid data for FPS Late Reason : totalPeriods=" + totalPeriods + " advancedPeriods=" + advancedPeriods);
        return false;
      }
    }
  }
}
