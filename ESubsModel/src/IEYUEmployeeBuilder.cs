/*
 * Contract mapping one EYUEmployeeData onto an EYU.EarlierYearUpdateEmployee element.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmployeeBuilder
    {
        EYU.EarlierYearUpdateEmployee Build(EYUEmployeeData employee);
    }
}
