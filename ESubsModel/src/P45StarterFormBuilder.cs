using ESubs.Model.Interfaces;
using MOV;
using System;
using System.Collections.Generic;

namespace ESubs.Model
{
    /// <summary>
    /// Builds the P45 Part 3 new-starter movement form from the gathered starter data.
    /// </summary>
    public class P45StarterFormBuilder : MOVFormBuilder
    {
        protected override string FormFileNameRoot
        {
            get { return "SgeP45Starter"; }
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return new P45StarterFormValidator(SubmissionData.ConfigurationData.InYearSchema, new GovTalkHeaderValidator());
        }

        /// <summary>
        /// Returns the number of forms, one per starter record, in the same order as the data.
        /// </summary>
        protected override int BuildP4XList(ISubmissionData submissionData, IRenvelope body)
        {
            int numberOfForms = submissionData.ClientData.P45StarterData.Count;
            List<P45Part3> p45Part3s = new List<P45Part3>(numberOfForms);

            foreach (var p45 in submissionData.ClientData.P45StarterData)
            {
                p45Part3s.Add(BuildP45StarterData(p45));
            }

            body.InYearMovements.P45Part3 = p45Part3s.ToArray();
            return numberOfForms;
        }

        private P45Part3 BuildP45StarterData(P45StarterData p45StarterData)
        {
            P45Part3 p45Part3 = new P45Part3();
            p45Part3.Name = BuildName(p45StarterData);
            p45Part3.Address = BuildAddress(p45StarterData.Address);

            p45Part3.WorksNumber = p45StarterData.WorksNumber;
            //Note that we should be passing the NINO even if it starts "TN" --
            //the acceptance tests were built on the basis that we would
            p45Part3.NINO = BuildNINO(p45StarterData);

            p45Part3.BirthDate = p45StarterData.DateOfBirth;
            p45Part3.Gender = GetGender(p45StarterData);
            p45Part3.JobTitle = p45StarterData.JobTitle;
            p45Part3.StartDate = p45StarterData.StartDate;

            p45Part3.PreviousEmployer = new P45Part3PreviousEmployer()
            {
                HMRCOfficeDetails = new mov_PAYEofficeStructure()
                {
                    Number = p45StarterData.PreviousTaxOfficeNumber,
                    Reference = p45StarterData.PreviousTaxOfficeReference.TrimStart()
                }
            };

            p45Part3.TaxCodeInUse = new mov_TaxCodeStructure
            {
                Value = p45StarterData.TaxCode,
                Week1Month1Indicator = mov_TaxCodeStructureWeek1Month1Indicator.X,
                Week1Month1IndicatorSpecified = p45StarterData.TaxCodeW1M1
            };

            //If we were passing these, the Act would be wrong, even when
            //the tax code is not in use.
            //Example: 1250L but taxcode in use is 1130L M1, both figures apply
            //if the emp leaving date is within the first month. If we then
            //passed 1250L, HMRC would see the wrong tax code in use...
            //Note that HMRC "fills in the blanks" if the elements are omitted.
            //If we passed a PayToDate and TaxToDate, that would be bound to cause
            //all kinds of problems with YTDs
            if (p45StarterData.TaxCodeW1M1PreviousEmploymentProvided)
            {
                if (!p45StarterData.TaxCodeW1M1PreviousEmployment)
                {
                    CreateCumulativeDetails(p45Part3, p45StarterData);
                }
            }
            else if (!p45StarterData.TaxCodeW1M1)
            {
                CreateCumulativeDetails(p45Part3, p45StarterData);
            }

            if (p45StarterData.NoPayUntilApril)
            {
                p45Part3.NoPayUntilApril = mov_YesType.yes;
                p45Part3.NoPayUntilAprilSpecified = true;
            }

            if (p45StarterData.P11FigureSupplied)
            {
                // Monetary values are rounded to the penny before they go on the form.
                p45Part3.P11FigureValue = MonetaryCalculator.ToNearestPenny(p45StarterData.P11Figure);
                p45Part3.P11FigureSpecified = true;
            }

            if (p45StarterData.ContinueStudentLoanDeductions)
            {
                p45Part3.StudentLoanIndicator = mov_YesType.yes;
                p45Part3.StudentLoanIndicatorSpecified = true;
            }

            //Pass the P45 figures so that the data is in the correct field
            p45Part3.LeavingDate = p45StarterData.PreviousEmployerLeaveDate;            
            //no need for conditional logic here as the field has schema-optional isn't fixed
            p45Part3.TaxCodeAtLeaving = new mov_TaxCodeStructure
            {
                Value = (p45StarterData.TaxCodePreviousEmployment ?? p45StarterData.TaxCode)
            };

            // The same rule as for cumulative details picks which week 1 / month 1 flag goes on
            // the leaving tax code.
            if (p45StarterData.TaxCodeW1M1PreviousEmploymentProvided)
            {
                if (p45StarterData.TaxCodeW1M1PreviousEmployment)
                {
                    p45Part3.TaxCodeAtLeaving.Week1Month1Indicator = mov_TaxCodeStructureWeek1Month1Indicator.X;
                    p45Part3.TaxCodeAtLeaving.Week1Month1IndicatorSpecified = true;
                }
            }
            else if (p45StarterData.TaxCodeW1M1)
            {
                p45Part3.TaxCodeAtLeaving.Week1Month1Indicator = mov_TaxCodeStructureWeek1Month1Indicator.X;
                p45Part3.TaxCodeAtLeaving.Week1Month1IndicatorSpecified = true;
            }

            return p45Part3;
        }

        /// <summary>
        /// Fills the leaving period and the previous employer's pay and tax to date. Weekly-based
        /// frequencies use tax weeks; monthly and unknown ones use tax months.
        /// </summary>
        private void CreateCumulativeDetails(P45Part3 p45Part3, P45StarterData p45StarterData)
        {
            mov_WeekOrMonthNumberStructureType numberOfMonthOrWeekType;
            int taxMonthOrWeekNumber = 0;

            switch (p45StarterData.PayFrequency)
            {
                case PayFrequencyType.Monthly:
                    numberOfMonthOrWeekType = mov_WeekOrMonthNumberStructureType.M;
                    taxMonthOrWeekNumber = DateCalculator.GetTaxMonth(p45StarterData.PreviousEmployerLeaveDate);
                    break;
                case PayFrequencyType.Weekly:
                case PayFrequencyType.Fortnightly:
                case PayFrequencyType.FourWeekly:
                    numberOfMonthOrWeekType = mov_WeekOrMonthNumberStructureType.W;
                    taxMonthOrWeekNumber = DateCalculator.GetTaxWeek(p45StarterData.PreviousEmployerLeaveDate);
                    break;
                default:
                    numberOfMonthOrWeekType = mov_WeekOrMonthNumberStructureType.M;
                    taxMonthOrWeekNumber = DateCalculator.GetTaxMonth(p45StarterData.PreviousEmployerLeaveDate);
                    // An unknown frequency still produces a month period so the form can be built,
                    // but it is logged as an error.
                    Logger.Log(LogEntryType.Error, "Unrecognised Pay Frequency Type : " + p45StarterData.PayFrequency);
                    break;
            }

            p45Part3.CumulativeDetails = new P45Part3CumulativeDetails
            {
                Period = new mov_WeekOrMonthNumberStructure
                {
                    Type = numberOfMonthOrWeekType,
                    Value = String.Format("{0:00}", taxMonthOrWeekNumber)
                },
                TotalPayToDateValue = MonetaryCalculator.ToNearestPenny(p45StarterData.P45PayPrevEmployer),
                TotalTaxToDateValue = MonetaryCalculator.ToNearestPenny(p45StarterData.P45TaxPrevEmployer)
            };
        }
    }
}
