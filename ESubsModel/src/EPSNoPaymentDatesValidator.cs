/*
 * Checks the from and to dates of an EPS no-payment period, adding errors to the results without
 * stopping, so one period can collect several messages; a null period adds none. Both versions
 * accept equal from and to dates. The 2015 rules allow a from date of today and a to date up to
 * the end of the current tax month, while the 2014 rules require both dates to be strictly before
 * today.
 */
using System;
using ESubs.Model.Interfaces;
using EPS;

namespace ESubs.Model
{
  public class EPSNoPaymentDatesValidator_2015 : IEPSNoPaymentDatesValidator
  {
    private const string NoPaymentDates = "No payment dates";

   public void Validate(EPSNoPaymentDates noPaymentDates, IValidationResults validationResults)
    {
    if (noPaymentDates != null)
      {
        if (noPaymentDates.From > noPaymentDates.To)
        {
          validationResults.AddError("The from date of the no payment for period must be before the to date.",NoPaymentDates);
        }
        var nowDateTime = DateCalculator.Today;
        if (noPaymentDates.From > nowDateTime)
        {
          validationResults.AddError("The from date of the no payment for period must be on or before today. Please check.",NoPaymentDates,"sgc1035");
        }
        // The bound is exclusive: a to date on the first day of the next tax month, as
        // DateCalculator computes it, already fails.
        if (noPaymentDates.To >= DateCalculator.StartOfNextTaxMonth(nowDateTime))
        {
          validationResults.AddError("The to date of the no payment period must no later than the end of the current tax month. Please check.",NoPaymentDates,"sgc1035");
        }
      }
   }
  }

  public class EPSNoPaymentDatesValidator_2014 : IEPSNoPaymentDatesValidator
  {
    private const string NoPaymentDates = "No payment dates";

    public void Validate(EPSNoPaymentDates noPaymentDates, IValidationResults validationResults)
    {
      if (noPaymentDates != null)
      {
        if (noPaymentDates.From > noPaymentDates.To)
        {
          validationResults.AddError(
            "The from date of the no payment for period must be before the to date.",
            NoPaymentDates
            );
        }

        DateTime nowDateTime = DateCalculator.Today;
        // Unlike the 2015 version, a from date equal to today fails here.
        if (noPaymentDates.From >= nowDateTime)
        {
          validationResults.AddError(
            "The from date of the no payment for period must be before today. Please check.",
            NoPaymentDates,
            "sgc1035"
            );
        }

        if (noPaymentDates.To >= nowDateTime)
        {
          validationResults.AddError(
            "The to date of the no payment period must be before today. Please check.",
            NoPaymentDates,
            "sgc1035"
            );
        }
      }
    }
  }
}
