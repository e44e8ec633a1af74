/*
 * Contract checking EYU employer references against the employees, which arrive as an untyped
 * object array.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmployerReferencesValidator
    {
        void Validate(EYU.EarlierYearUpdateEmpRefs empRefs, object[] employees, IValidationResults validationResults);
    }
}
