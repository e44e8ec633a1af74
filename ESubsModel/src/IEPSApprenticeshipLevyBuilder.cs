/*
 * Contract that builds the EPS apprenticeship levy object from its data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSApprenticeshipLevyBuilder
    {
        EPS.EPSApprenticeshipLevy Build(ESubs.Model.Interfaces.EPSApprenticeshipLevyData data);
    }
}
