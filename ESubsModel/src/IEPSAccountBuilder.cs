/*
 * Contract that builds the EPS account object from EPSData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSAccountBuilder
    {
        EPS.EPSAccount Build(ESubs.Model.Interfaces.EPSData data);
    }
}
