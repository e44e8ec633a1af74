/*
 * Copies the employer's tax district, tax reference and accounts office reference into the EPS
 * employer references element.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class EPSEmployerRefsBuilder : IEPSEmployerRefsBuilder
	{
        public EPS.EPSEmpRefs Build(EmployerData employerData)
        {
            return new EPS.EPSEmpRefs()
            {
                OfficeNo = employerData.TaxDistrict,
                PayeRef = employerData.TaxReference,
                AORef = employerData.AccountsOfficeReference
            };
        }
    }
}
