/*
 * Returns a period of inactivity only when data is non-null and both dates differ from
 * DateTime.MinValue, otherwise null; the order of the two dates is not checked.
 */
using EPS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class EPSPeriodOfInactivityBuilder : IEPSPeriodOfInactivityBuilder
  {
    public EPSPeriodOfInactivity Build(EPSData data)
    {
      if (data!= null && data.PeriodOfInactivityFrom != System.DateTime.MinValue && data.PeriodOfInactivityTo != System.DateTime.MinValue)
      {
        return new EPSPeriodOfInactivity {From = data.PeriodOfInactivityFrom, To = data.PeriodOfInactivityTo};
      }

      return null;
    }
  }
}
