/*
 * Contract that builds a DeMinimisStateAid object from EPSData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSDeMinimisStateAidBuilder
    {
        EPS.DeMinimisStateAid Build(ESubs.Model.Interfaces.EPSData data);
    }
}
