/*
 * Contract checking an FPS employment element; here the results argument comes second, whereas the
 * EYU employment validator takes it last.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmploymentValidator
    {
        void Validate(FPS.FullPaymentSubmissionEmployeeEmployment employment, IValidationResults validationResults, string employeeDescription, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender);
    }
}
