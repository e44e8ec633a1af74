/*
 * Converts each NIC record into an EYU NI letter-and-value element in a layout where a single PT
 * to UEL band replaces the PT to UAP and UAP to UEL pair, and SCON is always null. Table letter S
 * zeroes the banded and contribution amounts, while gross earnings for NICs is taken as is. An
 * empty list returns null.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentNILettersAndValuesBuilder_2018 : IEYUEmploymentNILettersAndValuesBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] Build(List<NicData> nicData)
        {
            if (nicData.Count > 0)
            {
                List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues> employmentList = new List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues>(nicData.Count);

                foreach (NicData e in nicData)
                {
                    double earningsAtLEL    = (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsAtLEL    : 0D;
                    double earningsAtLELToPT= (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsLELToPT  : 0D;
                    // The value read from EarningsPTToUEL is held in earningsPTToUAP and ends up
                    // in PTtoUEL. The record's UAP figures are not read at all.
                    double earningsPTToUAP  = (e.TableLetter != RTINicTableLetter2.S) ? e.EarningsPTToUEL  : 0D;
                    double totalEmpNIC      = (e.TableLetter != RTINicTableLetter2.S) ? e.TotalEmpNICYTD   : 0D;
                    double empeeContribnsYTD= (e.TableLetter != RTINicTableLetter2.S) ? e.EmpeeContribnsYTD : 0D;

                    EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues emp1 = new EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues
                    {
                        NIletter = EYUTableLetterMapper.Map(e.TableLetter),
                        AtLEL = MonetaryCalculator.ToNearestPenny(earningsAtLEL),
                        LELtoPT = MonetaryCalculator.ToNearestPenny(earningsAtLELToPT),
                        PTtoUAP = 0.0m,
                        PTtoUAPSpecified = false,
                        UAPtoUEL = 0.0m,
                        UAPtoUELSpecified = false,
                        PTtoUEL = MonetaryCalculator.ToNearestPenny(earningsPTToUAP),
                        PTtoUELSpecified = true,
                        TotalEmpNIC = MonetaryCalculator.ToNearestPenny(totalEmpNIC),
                        EmpeeContribns = MonetaryCalculator.ToNearestPenny(empeeContribnsYTD),
                        NICRefund = EYU.EarlierYearUpdate_YesNoType.No,
                        NICRefundSpecified = !MonetaryCalculator.IsNonNegative((decimal)empeeContribnsYTD),
                        SCON=null,
                        GrossEarningsForNICs = MonetaryCalculator.ToNearestPenny(e.GrossEarningsForNICsYTD),
                        GrossEarningsForNICsSpecified=true
                    };
                    employmentList.Add(emp1);
                }
                return employmentList.ToArray();
            }
            else return null;
        }
    }
}
