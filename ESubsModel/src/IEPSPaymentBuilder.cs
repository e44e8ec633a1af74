/*
 * Contract turning EPSData into a result typed only as object, so callers must cast it.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSPaymentBuilder
    {
        object Build(EPSData data);
    }
}
