/*
 * Converts each NIC record into an EYU NI letter-and-value element, using separate PT to UAP and
 * UAP to UEL bands plus the SCON and gross earnings for NICs fields. Table letter S zeroes the
 * banded and contribution amounts. Gross earnings is taken from the record whatever the letter. An
 * empty list returns null, so no element is written.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentNILettersAndValuesBuilder_2015 : IEYUEmploymentNILettersAndValuesBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] Build(List<NicData> nicData)
        {
            // A null list would throw at Count.
            if (nicData.Count > 0)
            {
                List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues> employmentList = new List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues>(nicData.Count);

                foreach (NicData e in nicData)
                {
                    // Each amount is read from the record unless the letter is S, in which case 0
                    // is used. Rounding to the penny happens afterwards, in the initializer.
                    double earningsAtLEL = (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsAtLEL : 0D;
                    double earningsAtLELToPT = (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsLELToPT : 0D;
                    double earningsPTToUAP = (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsPTToUAP : 0D;
                    double earningsUAPToUEL = (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsUAPToUEL : 0D;
                    double totalEmpNIC = (e.TableLetter != RTINicTableLetter2.S) ? e.TotalEmpNICYTD : 0D;
                    double empeeContribnsYTD = (e.TableLetter != RTINicTableLetter2.S) ? e.EmpeeContribnsYTD : 0D;

                    EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues emp1 = new EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues
                    {
                        NIletter = EYUTableLetterMapper.Map(e.TableLetter),
                        AtLEL = MonetaryCalculator.ToNearestPenny(earningsAtLEL),
                        LELtoPT = MonetaryCalculator.ToNearestPenny(earningsAtLELToPT),
                        PTtoUAP = MonetaryCalculator.ToNearestPenny(earningsPTToUAP),
                        PTtoUAPSpecified = true,
                        UAPtoUEL = MonetaryCalculator.ToNearestPenny(earningsUAPToUEL),
                        UAPtoUELSpecified = true,
                        PTtoUEL = 0.0m,
                        PTtoUELSpecified=false,
                        TotalEmpNIC = MonetaryCalculator.ToNearestPenny(totalEmpNIC),
                        EmpeeContribns = MonetaryCalculator.ToNearestPenny(empeeContribnsYTD),
                        NICRefund = EYU.EarlierYearUpdate_YesNoType.No,
                        NICRefundSpecified = !MonetaryCalculator.IsNonNegative((decimal)empeeContribnsYTD),
                        SCON=e.SCON,
                        GrossEarningsForNICs = MonetaryCalculator.ToNearestPenny(e.GrossEarningsForNICsYTD),
                        GrossEarningsForNICsSpecified = true
                    };
                    employmentList.Add(emp1);
                }
                return employmentList.ToArray();
            }
            else return null;
        }
    }
}
