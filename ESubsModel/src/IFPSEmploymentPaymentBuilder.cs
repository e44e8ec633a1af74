/*
 * Contract building an FPS payment element from one FPSEmploymentData, with the employee's gender
 * supplied separately.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmploymentPaymentBuilder
    {
        FPS.FullPaymentSubmissionEmployeeEmploymentPayment Build(FPSEmploymentData employment, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender);
    }
}
