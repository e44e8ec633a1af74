/*
 * Checks an end-of-year return's P35 and P14 items against business rules and reports failures to
 * an IValidationResults. Validate stores the return, finds the first P35 item, and only if one
 * exists runs four checks: the incentive payment cap, the ECON, statutory payments recovered
 * against P14 totals, and the P14 count. The P14 totals live in instance fields.
 * ValidateP14SxPTotal resets and fills them before it calls the recovered-amount check that reads
 * them, so that call order must be kept. The submission tax year given to the constructor selects
 * the caps, the incentive rules and the P14 count rules.
 */
using System;
using P35P14;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class P35Validator
  {
    #region Public methods

    public P35Validator(int submissiontaxYear)
    {
      SubmissionTaxYear = submissiontaxYear;
    }

    public void Validate(IRenvelopeEndOfYearReturn endOfYearReturn, IValidationResults validationResults)
    {
      // A null return adds no errors and leaves the previously stored return untouched.
      if (endOfYearReturn == null)
        return;

      // Stored in a field so the item-scanning helpers can read the items and their choice types
      // without taking parameters.
      _endOfYearReturn = endOfYearReturn;

      var p35 = GetP35Node();
      // Every check depends on a P35 being present; a return without one passes with no errors.
      if (p35 != null)
      {
        ValidateP35IncentivePayment(validationResults, p35);
        ValidateECON(validationResults, p35);
        // This call also runs the recovered-amount check, once the P14 totals have been summed.
        ValidateP14SxPTotal(validationResults, p35);
        ValidateP14Count(validationResults);
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Each recovered amount in Summary.NIC is checked only when present, against the matching
    /// total summed from the P14s. SPP, OSPP and ASPP report the same error code, sgc1037.
    /// </summary>
    private void ValidateSxPRecovered(IValidationResults validationResults, P35 p35)
    {
      if (p35 == null || p35.Summary == null) return;

      var recoveredStatutoryPayments = p35.Summary.NIC;

      if (recoveredStatutoryPayments != null)
      {
        if (recoveredStatutoryPayments.SSP != null)
        {
          ValidateSxPRecovered(recoveredStatutoryPayments.SSP.Value, _totalSSP, validationResults, "SSP", "sgc1035");
        }
        if (recoveredStatutoryPayments.SMP != null)
        {
          ValidateSxPRecovered(recoveredStatutoryPayments.SMP.Value, _totalSMP, validationResults, "SMP", "sgc1036");
        }
        if (recoveredStatutoryPayments.SPP != null)
        {
          ValidateSxPRecovered(recoveredStatutoryPayments.SPP.Value, _totalSPP, validationResults, "SPP", "sgc1037");
        }
        if (recoveredStatutoryPayments.SAP != null)
        {
          ValidateSxPRecovered(recoveredStatutoryPayments.SAP.Value, _totalSAP, validationResults, "SAP", "sgc1038");
        }
        if (recoveredStatutoryPayments.OSPP != null)
        {
          ValidateSxPRecovered(recoveredStatutoryPayments.OSPP.Value, _totalOSPP, validationResults, "OSPP", "sgc1037");
        }
        if (recoveredStatutoryPayments.ASPP != null)
        {
          ValidateSxPRecovered(recoveredStatutoryPayments.ASPP.Value, _totalASPP, validationResults, "ASPP", "sgc1037");
        }
      }
    }

    private static void ValidateSxPRecovered(decimal value, decimal calculatedTotal, IValidationResults validationResults, string name, string errorCode)
    {
      // Only a strictly greater value fails: recovered 100.00 against a total of 99.99 adds an
      // error, while 100.00 against 100.00 passes.
      if (value > calculatedTotal)
      {
        validationResults.AddError(string.Format("The amount of {0} Recovered is greater than the Total {0} Amount. Please re-run the P35 wizard to enter the correct value.", name), "NIC:", errorCode);
      }
    }

    private void ValidateP35IncentivePayment(IValidationResults validationResults, P35 p35)
    {
      // The cap check is skipped when there is no P35, when the tax year is 2006 or earlier, or
      // when no incentive payment is given.
      if (p35 == null || SubmissionTaxYear <= 2006 || p35.Summary.CombinedAmounts.IncentivePayment == null) return;

      const string disallowedMessage = "The incentive payment exceeds the maximum permissible value of £{0}. Please correct the incentive payment figure before you continue.";
      var incentivePayment = p35.Summary.CombinedAmounts.IncentivePayment.Value;

      // -1 means no cap was exceeded. Any exceeded cap stores a positive amount, which is what the
      // check below looks for.
      double errorAmount = -1;
      // Years with no case here, such as 2013, have no cap and never raise this error. Example:
      // year 2011 with a payment of 830.00 goes over 825, so the message reads £825.
      switch (SubmissionTaxYear)
      {
        case 2010:
        case 2011:
        case 2012:
          {
            if (incentivePayment > 825.00M)
            {
              errorAmount = 825;
            }
            break;
          }
        case 2009:
          {
            if (incentivePayment > 750.00M)
            {
              errorAmount = 750;
            }
            break;
          }
        case 2008:
          {
            if (incentivePayment > 650.00M)
            {
              errorAmount = 650;
            }
            break;
          }
        case 2007:
          {
            if (incentivePayment > 500.00M)
            {
              errorAmount = 500;
            }
            break;
          }
        case 2006:
          {
            if (incentivePayment > 250.00M)
            {
              errorAmount = 250;
            }
            break;
          }
      }

      if (errorAmount > -1)
      {
        validationResults.AddError(String.Format(disallowedMessage, errorAmount), "", "sgc1032");
      }
    }

    /// <summary>
    /// A badly formatted ECON returns early with no error; an error is added only when the format
    /// is right but ECONValidator.Validate rejects the number.
    /// </summary>
    private void ValidateECON(IValidationResults validationResults, P35 p35)
    {
      if (p35 == null || p35.EmployerDetails == null) return;

      var econ = p35.EmployerDetails.ECON;
      var validator = new ECONValidator();

      if (!validator.IsCorrectFormat(econ))
      {
        return;
      }
      if (!validator.Validate(econ))
      {
        // The location label includes the employer name, e.g. "Company Acme Ltd:".
        validationResults.AddError("The ECON is invalid. Please check the ECON issued by Revenue & Customs and enter the correct number before you continue.", "Company " + p35.EmployerDetails.EmployerName + ":",
          "sgc1014");
      }
    }

    private void ValidateP14SxPTotal(IValidationResults validationResults, P35 p35)
    {
      // Totals are reset on every run so that repeated Validate calls on the same instance do not
      // add onto earlier totals.
      _totalSAP = _totalSPP = _totalSSP = _totalSMP = _totalOSPP = _totalASPP = 0.0M;

      var itemTypes = _endOfYearReturn.ItemsElementName;

      var p14Found = false;

      for (var iLoop = 0; iLoop < itemTypes.Length; iLoop++)
      {
        // ItemsElementName and Items are parallel arrays; indexes beyond Items are skipped, so a
        // longer type array cannot cause an out-of-range read.
        if (iLoop >= _endOfYearReturn.Items.Length || itemTypes[iLoop] != ItemsChoiceType.P14)
        {
          continue;
        }

        // An item tagged P14 that is not a P14 object is skipped through the "as" cast.
        var p14 = _endOfYearReturn.Items[iLoop] as P14;

        if (p14 == null)
        {
          continue;
        }

        p14Found = true;
        AccumulateSxPTotals(p14);
      }

      // The recovered amounts are compared only when at least one P14 was found; with none,
      // recovered figures are never checked.
      if (p14Found)
      {
        ValidateSxPRecovered(validationResults, p35);
      }
    }

    private void AccumulateSxPTotals(P14 p14)
    {
      // A missing amount adds nothing to its total.
      if (p14.SAP != null) { _totalSAP += p14.SAP.Value; }
      if (p14.SPP != null) { _totalSPP += p14.SPP.Value; }
      if (p14.SSP != null) { _totalSSP += p14.SSP.Value; }
      if (p14.SMP != null) { _totalSMP += p14.SMP.Value; }
      if (p14.OSPP != null) { _totalOSPP += p14.OSPP.Value; }
      if (p14.ASPP != null) { _totalASPP += p14.ASPP.Value; }
    }

    /// <summary>
    /// Every P14Count item whose value parses below 1 produces an error, so two such items produce
    /// two errors.
    /// </summary>
    private void ValidateP14Count(IValidationResults validationResults)
    {
      var itemTypes = _endOfYearReturn.ItemsElementName;

      for (var iLoop = 0; iLoop < itemTypes.Length; iLoop++)
      {
        // int.Parse throws FormatException if a P14Count item's text is not an integer, and a null
        // item throws NullReferenceException at ToString.
        if (iLoop >= _endOfYearReturn.Items.Length || itemTypes[iLoop] != ItemsChoiceType.P14Count || int.Parse(_endOfYearReturn.Items[iLoop].ToString()) >= 1)
        {
          continue;
        }

        if (SubmissionTaxYear < 2011)
        {
          // The tax year label is built from the year before and the year itself, e.g. 2010 gives
          // "2009 / 2010".
          validationResults.AddError(string.Format("This submission does not contain any P14 information. You must ensure that you have made at least one payment to an employee and have ran the Update Records option in the {0} tax year.", (SubmissionTaxYear - 1).ToString() + " / " + SubmissionTaxYear.ToString()), "P14 Count:", "sgc1040");
        }
        else
        {
          // From YearEnd 2011 Rules:
          // The submission must still include a P35 and the 'CIS deductions suffered' field in the P35 must be more than £0.
          var p35 = GetP35Node();
          // If the P35 or its Summary or CombinedAmounts is missing, a zero P14 count from 2011 on
          // adds no error.
          if (p35 != null && p35.Summary != null && p35.Summary.CombinedAmounts != null)
          {
            // An absent CISdeductions value is treated the same as one below £1.
            if (p35.Summary.CombinedAmounts.CISdeductions == null || p35.Summary.CombinedAmounts.CISdeductions.Value < 1.00M)
            {
              validationResults.AddError("If the P14 record count is zero the 'CIS deductions' field must be greater than zero.", "P14 Count:", "sgc1034");
            }

          }
        }
      }
    }

    /// <summary>
    /// Only the first item tagged P35 is looked at; if that item is not a P35 object, null is
    /// returned and later items are not searched.
    /// </summary>
    private P35 GetP35Node()
    {
      var itemTypes = _endOfYearReturn.ItemsElementName;

      for (var iLoop = 0; iLoop < itemTypes.Length; iLoop++)
      {
        if (iLoop >= _endOfYearReturn.Items.Length || itemTypes[iLoop] != ItemsChoiceType.P35)
        {
          continue;
        }

        return _endOfYearReturn.Items[iLoop] as P35;
      }
      return null;
    }

    #endregion

    #region Private properties

    /// <summary>
    /// Set once in the constructor; it selects the year-specific caps and rules.
    /// </summary>
    private int SubmissionTaxYear { get; set; }

    #endregion

    #region Private fields

    /// <summary>
    /// Holds the return last passed to Validate with a non-null value.
    /// </summary>
    private P35P14.IRenvelopeEndOfYearReturn _endOfYearReturn;

    /// <summary>
    /// Running statutory-payment totals over all P14 items, filled by AccumulateSxPTotals and read
    /// by ValidateSxPRecovered.
    /// </summary>
    private decimal _totalSAP = 0.00M;
    private decimal _totalSPP = 0.00M;
    private decimal _totalSSP = 0.00M;
    private decimal _totalSMP = 0.00M;
    private decimal _totalOSPP = 0.00M;
    private decimal _totalASPP = 0.00M;

    #endregion
  }
}
