/*
 * Builds the P14 part of a P35/P14 end-of-year submission for a shared form builder base, giving
 * it the form description, the P14 submission type and the part data. In the items hook it adds
 * one built P14 per data record, then a part-totals block, then the part's unique ID, writing each
 * item's choice type to a parallel list. Each money total is rounded to the nearest penny. Year
 * ends after 2011 report the OSPP and ASPP totals in place of the single SPP total.
 */
using ESubs.Model.Interfaces;
using System.Collections.Generic;

namespace ESubs.Model
{
    public class P14PartFormBuilder : P35P14FormBuilder<BuildFormCompleteArgs>
    {
        protected override string FormTypeDescription
        {
            get
            {
                return "P14Part";
            }
        }
        protected override P35P14.IRenvelopeEndOfYearReturnSubmissionType SubmissionType
        {
            get
            {
                return P35P14.IRenvelopeEndOfYearReturnSubmissionType.P14;
            }
        }

        /// <summary>
        /// Both the P14 records and the part totals are read from this one part-data object of the
        /// client data.
        /// </summary>
        protected override P35P14Data Data
        {
            get
            {
                return this.SubmissionClientData.P14PartData;
            }
        }

        /// <summary>
        /// items and itemsChoiceTypes are parallel lists: every Add to one is matched by an Add to
        /// the other in the same order, so index i in both describes the same element. The order is
        /// records, then totals, then the unique ID. The return value is the number of P14 records
        /// added.
        /// </summary>
        protected override int AddAdditionalChoiceItems(List<object> items, List<P35P14.ItemsChoiceType> itemsChoiceTypes)
        {
            // add P14 records
            var p14s = new List<P35P14.P14>();
            foreach (P14Data data in Data.P14Data)
            {
                // Each record is built with the year of the year-end date, so records and totals
                // follow the same year rules.
                var p14 = P14Builder.Build(data, YearEndDate.Year);
                p14s.Add(p14);
                items.Add(p14);
                itemsChoiceTypes.Add(P35P14.ItemsChoiceType.p14);
            }

            // add Part Totals
            int p14Count = Data.P14Data.Count;
            // The count written into the totals is the number of records added in the loop above,
            // so the two always agree.
            P35P14.PartTotals partTotals = BuildPartTotals(Data.P14PartData, p14Count);
            items.Add(partTotals);
            itemsChoiceTypes.Add(P35P14.ItemsChoiceType.PartTotals);

            // add Unique Id
            items.Add(Data.P14PartData.UniqueID);
            itemsChoiceTypes.Add(P35P14.ItemsChoiceType.UniqueID);

            return p14Count;
        }

        /// <summary>
        /// Seven totals are always set. Example: a year end in 2012 sets TotalOSPP and TotalASPP
        /// and leaves TotalSPP unset; one in 2011 sets only TotalSPP.
        /// </summary>
        private P35P14.PartTotals BuildPartTotals(P14PartData p14PartData, int p14Count)
        {
            var partTotals = new P35P14.PartTotals
            {
                P14Count = BuildP14Count(p14Count),
                TotalStudentLoanDeductions = BuildTotalStudentLoanDeductions(p14PartData),
                TotalContributions = BuildTotalContributions(p14PartData),
                TotalTax = BuildTotalTax(p14PartData),
                TotalSAP = BuildTotalSAP(p14PartData),
                TotalSMP = BuildTotalSMP(p14PartData),
                TotalSSP = BuildTotalSSP(p14PartData)
            };

            if (this.YearEndDate.Year > 2011)
            {
                partTotals.TotalOSPP = BuildTotalOSPP(p14PartData);
                partTotals.TotalASPP = BuildTotalASPP(p14PartData);
            }
            else
            {
                partTotals.TotalSPP = BuildTotalSPP(p14PartData);
            }
            return partTotals;
        }

        /// <summary>
        /// Written as the integer's default string, so 25 records become "25".
        /// </summary>
        private string BuildP14Count(int p14Count)
        {
            return p14Count.ToString();
        }
        /// <summary>
        /// Each Build method below wraps one source total, rounded by
        /// MonetaryCalculator.ToNearestPenny, in its own generated totals type.
        /// </summary>
        private P35P14.PartTotalsTotalSAP BuildTotalSAP(P14PartData p14PartData)
        {
            var totalSAP = new P35P14.PartTotalsTotalSAP
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalSAP)
            };
            return totalSAP;
        }
        private P35P14.PartTotalsTotalSSP BuildTotalSSP(P14PartData p14PartData)
        {
            var totalSSP = new P35P14.PartTotalsTotalSSP
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalSSP)
            };
            return totalSSP;
        }
        private P35P14.PartTotalsTotalSPP BuildTotalSPP(P14PartData p14PartData)
        {
            var totalSPP = new P35P14.PartTotalsTotalSPP
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalSPP)
            };
            return totalSPP;
        }
        private P35P14.PartTotalsTotalOSPP BuildTotalOSPP(P14PartData p14PartData)
        {
            var totalOSPP = new P35P14.PartTotalsTotalOSPP
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalOSPP)
            };
            return totalOSPP;
        }

        private P35P14.PartTotalsTotalASPP BuildTotalASPP(P14PartData p14PartData)
        {
            var totalASPP = new P35P14.PartTotalsTotalASPP
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalASPP)
            };
            return totalASPP;
        }
        private P35P14.PartTotalsTotalSMP BuildTotalSMP(P14PartData p14PartData)
        {
            var totalSMP = new P35P14.PartTotalsTotalSMP
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalSMP)
            };
            return totalSMP;
        }
        /// <summary>
        /// Student loan deductions are rounded like the other totals before they are written.
        /// </summary>
        private P35P14.PartTotalsTotalStudentLoanDeductions BuildTotalStudentLoanDeductions(P14PartData p14PartData)
        {
            var totalStudentLoanDeductions = new P35P14.PartTotalsTotalStudentLoanDeductions
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalStudentLoanDeductions)
            };
            return totalStudentLoanDeductions;
        }
        private P35P14.PartTotalsTotalContributions BuildTotalContributions(P14PartData p14PartData)
        {
            var totalContributions = new P35P14.PartTotalsTotalContributions
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalContributions)
            };
            return totalContributions;
        }
        private P35P14.PartTotalsTotalTax BuildTotalTax(P14PartData p14PartData)
        {
            var totalTax = new P35P14.PartTotalsTotalTax
            {
                Value = MonetaryCalculator.ToNearestPenny(p14PartData.TotalTax)
            };
            return totalTax;
        }
    }
}
