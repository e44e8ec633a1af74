/*
 * Contract building the EYU partner-details element from the same EYUEmployeeData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmployeePartnerDetailsBuilder
    {
        EYU.EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails Build(EYUEmployeeData employee);
    }
}
