/*
 * Maps employer data onto the earlier year update employer references. The office number, PAYE
 * reference, accounts office reference and ECON are all copied unchanged from the employer data.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmployerReferenceBuilder_2017 : IEYUEmployerReferenceBuilder
    {
        public EYU.EarlierYearUpdateEmpRefs Build(EmployerData employerData)
        {
            return new EYU.EarlierYearUpdateEmpRefs
            {
                OfficeNo = employerData.TaxDistrict,
                PayeRef = employerData.TaxReference,
                AORef = employerData.AccountsOfficeReference,
                ECON = employerData.ECON
            };
        }
    }
}
