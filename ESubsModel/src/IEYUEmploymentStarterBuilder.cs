/*
 * Contract mapping EYUEmploymentStarterData onto an EYU employment starter element.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmploymentStarterBuilder
    {
        EYU.EarlierYearUpdateEmployeeEmploymentStarter Build(EYUEmploymentStarterData starter);
    }
}
