/*
 * Converts a list of per-letter NIC figures into the FPS NI letters and values array, one entry
 * per item in list order. Every amount is rounded to the nearest penny through MonetaryCalculator.
 * An empty list yields null rather than an empty array.
 */
using System;
using System.Collections.Generic;
using FPS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentNILettersBuilder_2017 : IFPSEmploymentNILettersBuilder
    {
        public FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues[] Build(List<NicData> nicData)
        {
            if(nicData.Count > 0)
            {
                var result = new List<FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues>(nicData.Count);

                foreach(var nic in nicData)
                {
                    var grossEarningsForNICsInPd = nic.PaySubjectToNIC;

                    // For table letter J, the year-to-date band earnings, the employer NIC amounts
                    // and the employee contributions are all reported as zero. Gross earnings for
                    // NICs, both in the period and year to date, are still taken from the data.
                    var atLelYTD = nic.TableLetter != RTINicTableLetter2.J ? nic.EarningsAtLEL : 0.0;
                    var lelToPtYTD = nic.TableLetter != RTINicTableLetter2.J ? nic.EarningsLELToPT : 0.0;
                    var ptToUelYTD = nic.TableLetter != RTINicTableLetter2.J ? nic.EarningsPTToUEL : 0.0;

                    // PTtoUELYTDSpecified is set on every entry, so the PT-to-UEL figure is
                    // serialized even when it is zero, while SCON is left null.
                    var builtNic = new FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues
                                   {
                                       NIletter = BuildNILetter(nic.TableLetter),

                                       GrossEarningsForNICsInPd = MonetaryCalculator.ToNearestPenny(grossEarningsForNICsInPd),

                                       AtLELYTD = MonetaryCalculator.ToNearestPenny(atLelYTD),
                                       LELtoPTYTD = MonetaryCalculator.ToNearestPenny(lelToPtYTD),
                                       PTtoUELYTD = MonetaryCalculator.ToNearestPenny(ptToUelYTD),
                                       PTtoUELYTDSpecified = true,

                                       TotalEmpNICInPd = MonetaryCalculator.ToNearestPenny(nic.TableLetter != RTINicTableLetter2.J ? nic.TotalEmpNIC : 0),
                                       TotalEmpNICYTD = MonetaryCalculator.ToNearestPenny(nic.TableLetter != RTINicTableLetter2.J ? nic.TotalEmpNICYTD : 0),

                                       EmpeeContribnsInPd = MonetaryCalculator.ToNearestPenny(nic.TableLetter != RTINicTableLetter2.J ? nic.EmpeeContribns : 0),
                                       EmpeeContribnsYTD = MonetaryCalculator.ToNearestPenny(nic.TableLetter != RTINicTableLetter2.J ? nic.EmpeeContribnsYTD : 0),
                                       SCON = null,

                                       GrossEarningsForNICsYTD = MonetaryCalculator.ToNearestPenny(nic.GrossEarningsForNICsYTD),
                                   };
                    result.Add(builtNic);
                }

                return result.ToArray();
            }
            return null;
        }

        private static FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter BuildNILetter(RTINicTableLetter2 niLetter)
        {
            // The enum is converted by its numeric value, so both enums must keep the same value
            // for each letter; a value with no counterpart becomes an unnamed member of the target
            // enum.
            return (FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter)niLetter;
        }
    }
}
