/*
 * Contract whose Build takes the target EmployerPaymentSummary with EPSData and returns nothing.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSEmploymentAllowanceIndicatorBuilder
    {
        void Build(EPS.EmployerPaymentSummary eps, ESubs.Model.Interfaces.EPSData data);
    }
}
