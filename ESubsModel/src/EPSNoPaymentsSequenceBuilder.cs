/*
 * Sets the no-payment flag and dates on the summary only when the data's flag is set and both
 * dates differ from DateTime.MinValue. Otherwise it clears the flag but leaves any existing dates
 * in place; a null argument changes nothing.
 */
using EPS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class EPSNoPaymentsSequenceBuilder : IEPSNoPaymentsSequenceBuilder
  {
    public void Build(EPSData data, EmployerPaymentSummary employerPaymentSummary)
    {
      if (employerPaymentSummary != null && data != null)
      {
        if (data.NoPaymentForPeriod && data.NoPaymentFrom != System.DateTime.MinValue &&
            data.NoPaymentTo != System.DateTime.MinValue)
        {
          employerPaymentSummary.NoPaymentForPeriodSpecified = true;
          employerPaymentSummary.NoPaymentDates = new EPSNoPaymentDates { From = data.NoPaymentFrom, To = data.NoPaymentTo };
        }
        else
        {
          employerPaymentSummary.NoPaymentForPeriodSpecified = false;
        }
      }
    }
  }
}
