/*
 * Contract mapping EmployerData onto the EYU.EarlierYearUpdateEmpRefs element.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmployerReferenceBuilder
    {
        EYU.EarlierYearUpdateEmpRefs Build(EmployerData employerData);
    }
}
