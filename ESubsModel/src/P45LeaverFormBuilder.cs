/*
 * Turns each leaver record in the submission into a P45 Part 1 entry of an in-year movements
 * envelope, and supplies the matching validator. Amounts are rounded to the penny. The week
 * 1/month 1 flag, and whether this employment's totals differ from the to-date totals, decide
 * which optional blocks appear.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using MOV;


namespace ESubs.Model
{
    public class P45LeaverFormBuilder : MOVFormBuilder
    {
        protected override string FormFileNameRoot
        {
            get { return "ZalretiaP45Leaver"; }
        }

        protected override IHmrcFormValidator GetValidator()
        {
            // The validator is built for the in-year schema number held in the submission's
            // configuration.
            return new P45LeaverFormValidator(SubmissionData.ConfigurationData.InYearSchema, new GovTalkHeaderValidator());
        }

        /// <summary>
        /// Every leaver is converted in list order, and the whole array replaces the envelope's
        /// P45Part1 entries. The return value is the number of leavers, 0 when the list is empty.
        /// </summary>
        protected override int BuildP4XList(ISubmissionData submissionData, MOV.IRenvelope body)
        {
            int count = submissionData.ClientData.P45LeaverData.Count;
            var p45Part1List = new List<P45Part1>(count);
            foreach (P45LeaverData p45LeaverData in submissionData.ClientData.P45LeaverData)
            {
                p45Part1List.Add(BuildP45LeaverData(p45LeaverData));
            }
            body.InYearMovements.P45Part1 = p45Part1List.ToArray();
            return count;
        }

        private P45Part1 BuildP45LeaverData(P45LeaverData p45LeaverData)
        {
            // The indicator values are always true. Under the XmlSerializer convention, their
            // Specified companions decide whether the element is written, and they carry the real
            // yes/no, so a false flag omits the element.
            return new P45Part1
            {
                Name = BuildName(p45LeaverData),
                Address = BuildAddress(p45LeaverData.Address),
                WorksNumber = p45LeaverData.WorksNumber,
                NINO = BuildNINO(p45LeaverData),
                BirthDate = p45LeaverData.DateOfBirth,
                Gender = GetGender(p45LeaverData),
                LeavingDate = p45LeaverData.LeaveDate,
                TaxCodeAtLeaving = BuildTaxCodeAtLeaving(p45LeaverData),
                CumulativeDetails = BuildCumulativeDetails(p45LeaverData),
                ThisEmployment = BuildThisEmployment(p45LeaverData),
                StudentLoanIndicator = mov_YesType.@true,
                StudentLoanIndicatorSpecified = p45LeaverData.StudentLoanIndicator,
                DeceasedIndicator = mov_YesType.@true,
                DeceasedIndicatorSpecified = p45LeaverData.IsEmployeeDeceased
            };
        }

        private P45Part1ThisEmployment BuildThisEmployment(P45LeaverData p45LeaverData)
        {
            // Present only when RequiresThisEmpNode holds. Tax below zero is raised to 0.00, so
            // -12.50 is sent as 0.00.
            return !RequiresThisEmpNode(p45LeaverData)
                ? null
                : new P45Part1ThisEmployment 
                    { TotalPay = MonetaryCalculator.ToNearestPenny(p45LeaverData.TotalPayThisEmployment),
                      TotalTax = System.Math.Max(MonetaryCalculator.ToNearestPenny(p45LeaverData.TotalTaxThisEmployment), 0.00m)
                    };
        }

        /// <summary>
        /// True for a week 1/month 1 code, or when this employment's pay or tax differs at penny
        /// precision from the to-date figure, e.g. pay of 1000.00 against 1200.00 to date.
        /// </summary>
        private static bool RequiresThisEmpNode(P45LeaverData p45LeaverData)
        {
            return p45LeaverData.TaxCodeW1M1
                || !MonetaryCalculator.EqualToNearestPenny(p45LeaverData.TotalPayThisEmployment, p45LeaverData.TotalPayTD)
                || !MonetaryCalculator.EqualToNearestPenny(p45LeaverData.TotalTaxThisEmployment, p45LeaverData.TotalTaxTD);
        }

        private P45Part1CumulativeDetails BuildCumulativeDetails(P45LeaverData p45LeaverData)
        {
            // Cumulative figures are left out for a week 1/month 1 code, the case in which
            // this-employment figures are always built instead.
            if (p45LeaverData.TaxCodeW1M1)
            {
                return null;
            }
            // A period of zero or less becomes 1, and the value is written with two digits: 0
            // gives "01", 7 gives "07", 12 gives "12". Any pay frequency other than Week is
            // reported as a month number.
            int num = p45LeaverData.LastUpdatePeriod > 0 ? p45LeaverData.LastUpdatePeriod : 1;
            return new P45Part1CumulativeDetails
                {
                    Period =
                        new mov_WeekOrMonthNumberStructure
                            {
                                Type = p45LeaverData.PayFrequency == PayFrequencyType.Week
                                             ? mov_WeekOrMonthNumberStructureType.weekNo
                                             : mov_WeekOrMonthNumberStructureType.monthNo,
                                Value = $"{num:00}"
                            },
                    TotalPayToDate = MonetaryCalculator.ToNearestPenny(p45LeaverData.TotalPayTD),
                    TotalTaxToDate = MonetaryCalculator.ToNearestPenny(p45LeaverData.TotalTaxTD),
                };
        }

        /// <summary>
        /// The week 1/month 1 indicator is written only when the leaver's code is week 1/month 1.
        /// </summary>
        private mov_TaxCodeStructure BuildTaxCodeAtLeaving(P45LeaverData p45LeaverData)
        {
            return new mov_TaxCodeStructure
                {
                    Value = p45LeaverData.TaxCode,
                    Week1Month1Indicator = mov_TaxCodeStructureWeek1Month1Indicator.@true,
                    Week1Month1IndicatorSpecified = p45LeaverData.TaxCodeW1M1
                };
        }
    }
}
