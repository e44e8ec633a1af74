/*
 * Contract mapping EmployerData onto the FPS.FullPaymentSubmissionEmpRefs element.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmployerRefsBuilder
    {
        FPS.FullPaymentSubmissionEmpRefs Build(EmployerData data);
    }
}
