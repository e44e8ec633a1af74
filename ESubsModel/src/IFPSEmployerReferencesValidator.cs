/*
 * Contract checking FPS employer references against the employees, which arrive as an untyped
 * object array.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmployerReferencesValidator
    {
        void Validate(FPS.FullPaymentSubmissionEmpRefs empRefs, object[] employees, IValidationResults validationResults);
    }
}
