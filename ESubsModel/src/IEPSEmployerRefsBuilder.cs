/*
 * Contract that builds EPS employer references from EmployerData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSEmployerRefsBuilder
    {
        EPS.EPSEmpRefs Build(ESubs.Model.Interfaces.EmployerData employerData);
    }
}
