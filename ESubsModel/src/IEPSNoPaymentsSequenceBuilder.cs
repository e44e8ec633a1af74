/*
 * Contract that takes EPSData and an existing EPS.EmployerPaymentSummary and returns nothing.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSNoPaymentsSequenceBuilder
    {
        void Build(EPSData data, EPS.EmployerPaymentSummary employerPaymentSummary);
    }
}
