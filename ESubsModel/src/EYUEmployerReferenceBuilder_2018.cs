/*
 * Maps employer data onto the earlier year update employer references. The office number, PAYE
 * reference and accounts office reference are copied unchanged.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmployerReferenceBuilder_2018 : IEYUEmployerReferenceBuilder
    {
        public EYU.EarlierYearUpdateEmpRefs Build(EmployerData employerData)
        {
            return new EYU.EarlierYearUpdateEmpRefs
            {
                OfficeNo = employerData.TaxDistrict,
                PayeRef = employerData.TaxReference,
                AORef = employerData.AccountsOfficeReference,
                ECON = null
            };
        }
    }
}
