/*
 * Maps an employment's starter data to the EYU starter element, returning null when there is no
 * starter. Most optional parts follow the XmlSerializer Specified pattern: a fixed value is set,
 * and the matching Specified flag, taken from the input, decides whether it is written. Secondment
 * and occupational pension are built as child elements only when their inputs call for them.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentStarterBuilder : IEYUEmploymentStarterBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentStarter Build(EYUEmploymentStarterData starter)
        {
            if (starter != null)
            {
                var result = new EYU.EarlierYearUpdateEmployeeEmploymentStarter
                {
                    StartDate = starter.StartDate,
                    StartDateSpecified = true,
                    StartDec = BuildStarterDeclaration(starter.StarterDeclaration),
                    StartDecSpecified = IsStarterDecSpecified(starter.StarterDeclaration),
                    StudentLoan = EYU.EarlierYearUpdate_YesType.Yes,
                    StudentLoanSpecified = starter.StudentLoanIndicator,
                    Seconded = BuildSeconded(starter),
                    OccPension = BuildOccupationalPension(starter.OccupationalPension),
                    PostgradLoan = EYU.EarlierYearUpdate_YesType.Yes,
                    PostgradLoanSpecified = starter.PostgradLoanIndicator
                };
                return result;
            }

            return null;
        }

        private bool IsStarterDecSpecified(P46ClassType2 p46ClassType)
        {
            return p46ClassType != P46ClassType2.None;
        }

        private EYU.EarlierYearUpdateEmployeeEmploymentStarterSeconded BuildSeconded(EYUEmploymentStarterData starter)
        {
            if (starter.Seconded)
            {
                // The EEA and EPM6 flags only switch their elements on; no value is assigned to
                // them here.
                EYU.EarlierYearUpdateEmployeeEmploymentStarterSeconded secondment = new EYU.EarlierYearUpdateEmployeeEmploymentStarterSeconded
                {
                    EEACitizenSpecified = starter.EEACommCit,
                    EPM6Specified = starter.EPM6
                };
                // The status decides which choice element the secondment carries.
                BuildStarterSecondedStatus(secondment, starter.SecondedStatus);
                return secondment;
            }
            return null;
        }

        private EYU.EarlierYearUpdateEmployeeEmploymentStarterOccPension BuildOccupationalPension(EYUPensionData pension)
        {
            if (pension != null)
            {
                // The amount is rounded first, so the penny check and the written amount use the
                // same value. A null pension, or an amount that AtLeastAPenny rejects, gives null.
                decimal pos = MonetaryCalculator.ToNearestPenny(pension.Amount);
                if (MonetaryCalculator.AtLeastAPenny(pos))
                {
                    return new EYU.EarlierYearUpdateEmployeeEmploymentStarterOccPension
                    {
                        Amount = pos,
                        BereavedSpecified = pension.Bereaved
                    };
                }
            }
            return null;
        }

        private EYU.EarlierYearUpdateEmployeeEmploymentStarterStartDec BuildStarterDeclaration(P46ClassType2 p46ClassType)
        {
            switch(p46ClassType)
            {
                case P46ClassType2.A: return EYU.EarlierYearUpdateEmployeeEmploymentStarterStartDec.A;
                case P46ClassType2.B: return EYU.EarlierYearUpdateEmployeeEmploymentStarterStartDec.B;
                case P46ClassType2.C: return EYU.EarlierYearUpdateEmployeeEmploymentStarterStartDec.C;
                // None and any other unlisted value fall back to A. For None,
                // IsStarterDecSpecified then keeps the element out of the output.
                default: return EYU.EarlierYearUpdateEmployeeEmploymentStarterStartDec.A;
            }
        }

        private void BuildStarterSecondedStatus(EYU.EarlierYearUpdateEmployeeEmploymentStarterSeconded secondment, SecondedStatus1 status)
        {
            switch(status)
            {
                case SecondedStatus1.HasOwnFinancialArrangements:
                    secondment.ItemElementName = EYU.ItemChoiceType1.HasNoFinArrangements;
                    secondment.ItemSpecified = true;
                    break;
                case SecondedStatus1.HasCitizensPayAgency:
                    secondment.ItemElementName = EYU.ItemChoiceType1.HasFinArrangements;
                    secondment.ItemSpecified = true;
                    break;
                case SecondedStatus1.HasPayAgency:
                    secondment.ItemElementName = EYU.ItemChoiceType1.HasPayAgency;
                    secondment.ItemSpecified = true;
                    break;
                // Any status without a case leaves the choice unspecified, so no arrangement
                // element is written.
                default:
                    secondment.ItemSpecified = false;
                    break;
            }
        }
    }
}
