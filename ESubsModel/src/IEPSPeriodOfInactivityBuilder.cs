/*
 * Contract producing an EPS.EPSPeriodOfInactivity element from the supplied EPSData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSPeriodOfInactivityBuilder
    {
        EPS.EPSPeriodOfInactivity Build(EPSData data);
    }
}
