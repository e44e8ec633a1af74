/*
 * Contract mapping FPSEmployeeData onto an FPS.FullPaymentSubmissionEmployee element.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmployeeBuilder
    {
        FPS.FullPaymentSubmissionEmployee Build(FPSEmployeeData employeeData);
    }
}
