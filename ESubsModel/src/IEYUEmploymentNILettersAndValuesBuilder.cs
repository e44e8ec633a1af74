/*
 * Contract mapping a list of NicData onto an array of EYU NIlettersAndValues elements.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;
using System.Collections.Generic;

namespace ESubs.Model
{
    public interface IEYUEmploymentNILettersAndValuesBuilder
    {
        EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] Build(List<NicData> nicData);
    }
}
