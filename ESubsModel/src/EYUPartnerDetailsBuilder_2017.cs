/*
 * Builds partner details for an earlier year update employee only when some employment has ShPP
 * above zero after rounding. Otherwise it returns null, so no partner details are produced for
 * that employee.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUPartnerDetailsBuilder_2017 : IEYUEmployeePartnerDetailsBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails Build(EYUEmployeeData employee)
        {
            bool shPPIncluded = false;

            foreach (EYUEmploymentData employment in employee.Employments)
            {
                // Each amount is compared after ToNearestPenny, and only a result above zero sets
                // the flag. The loop does not stop at the first match.
                if (MonetaryCalculator.ToNearestPenny(employment.ShPP) > 0.00M)
                {
                    shPPIncluded = true;
                }
            }

            if (shPPIncluded)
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
