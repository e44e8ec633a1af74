/*
 * Contract for EYU employments: Build maps one EYUEmploymentData plus the employee's gender to an
 * employment element, while IsNewStarter judges the whole list of employments.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;
using System.Collections.Generic;

namespace ESubs.Model
{
    public interface IEYUEmploymentBuilder
    {
        EYU.EarlierYearUpdateEmployeeEmployment Build(EYUEmploymentData employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender);
        bool IsNewStarter(List<EYUEmploymentData> employments);
    }
}
