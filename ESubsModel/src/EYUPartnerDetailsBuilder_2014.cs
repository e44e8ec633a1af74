/*
 * Builds partner details for an earlier year update employee only when some employment has ASPP
 * above zero after rounding. Otherwise it returns null, so no partner details are produced for
 * that employee.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUPartnerDetailsBuilder_2014 : IEYUEmployeePartnerDetailsBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails Build(EYUEmployeeData employee)
        {
            bool asppIncluded = false;

            foreach (EYUEmploymentData employment in employee.Employments)
            {
                // Each amount is compared after ToNearestPenny, and only a result above zero sets
                // the flag. The loop does not stop at the first match.
                if (MonetaryCalculator.ToNearestPenny(employment.ASPP) > 0.00M)
                {
                    asppIncluded = true;
                }
            }

            if (asppIncluded)
            {
                // The partner's NINO and names are formatted by NinoBuilder and NameBuilder and
                // are not checked here.
                return new EYU.EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails
                {
                    NINO = NinoBuilder.Build(employee.PartnerNINO),
                    Name = new EYU.EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetailsName
                    {
                        Fore = NameBuilder.ForeNames(employee.PartnerForenames),
                        Sur = NameBuilder.Surname(employee.PartnerSurname)
                    }
                };
            }

            return null;
        }
    }
}
