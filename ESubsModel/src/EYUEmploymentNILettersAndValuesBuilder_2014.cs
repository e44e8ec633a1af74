/*
 * Converts an employment's NIC records into EYU NI letter-and-value elements, one per record in
 * list order. It uses the layout with separate PT to UAP and UAP to UEL figures. Records on table
 * letter S have every banded and contribution figure forced to zero before rounding. An empty list
 * returns null rather than an empty array, so the element is left out.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentNILettersAndValuesBuilder_2014 : IEYUEmploymentNILettersAndValuesBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] Build(List<NicData> nicData)
        {
            // nicData must be non-null, because Count would throw otherwise.
            if (nicData.Count > 0)
            {
                List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues> employmentList = new List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues>(nicData.Count);

                foreach (NicData e in nicData)
                {
                    // For example, a record on letter S with EarningsAtLEL 250.4 gives AtLEL 0,
                    // while the same record on letter A gives ToNearestPenny(250.4).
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
                        PTtoUELSpecified = false,
                        TotalEmpNIC = MonetaryCalculator.ToNearestPenny(totalEmpNIC),
                        EmpeeContribns = MonetaryCalculator.ToNearestPenny(empeeContribnsYTD),
                        NICRefund = EYU.EarlierYearUpdate_YesNoType.No,
                        NICRefundSpecified = !MonetaryCalculator.IsNonNegative((decimal)empeeContribnsYTD)
                    };
                    employmentList.Add(emp1);
                }
                return employmentList.ToArray();
            }
            else return null;
        }
    }
}
