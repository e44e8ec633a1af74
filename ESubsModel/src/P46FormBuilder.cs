/*
 * Concrete MOV builder for P46 starter records: each P46Data becomes a MOV.P46 in the
 * InYearMovements list, and the record count is returned to MOVFormBuilder.BuildBody. Validation
 * uses P46FormValidator with the configured in-year schema year.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public class P46FormBuilder : MOVFormBuilder
    {
        protected override string FormFileNameRoot
        {
            get
            {
                return "ZalretiaP46";
            }
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return
                new P46FormValidator(
                    SubmissionData.ConfigurationData.InYearSchema,
                    new GovTalkHeaderValidator());
        }

        protected override int BuildP4XList(
            ISubmissionData submissionData,
            MOV.IRenvelope body)
        {
            var count = submissionData.ClientData.P46Data.Count;
            var p46List = new List<MOV.P46>(count);

            foreach (var p46 in submissionData.ClientData.P46Data)
            {
                p46List.Add(BuildP46Data(p46));
            }

            body.InYearMovements.P46 = p46List.ToArray();

            return count;
        }

        MOV.P46 BuildP46Data(P46Data p46Data)
        {
            // StudentLoanIndicator is always yes; StudentLoanIndicatorSpecified carries the
            // employee's flag, so a false flag omits the element instead of sending a no.
            return new MOV.P46
                {
                    Statement = BuildStatement(p46Data),
                    Name = BuildName(p46Data),
                    Address = BuildAddress(p46Data.Address),
                    WorksNumber = p46Data.WorksNumber,
                    NINO = BuildNINO(p46Data),
                    BirthDate = p46Data.DateOfBirth,
                    Gender = GetGender(p46Data),
                    JobTitle = p46Data.JobTitle,
                    StartDate = p46Data.StartDate,
                    TaxCodeInUse = BuildTaxCodeInUse(p46Data),
                    StudentLoanIndicator = MOV.mov_YesType.yes,
                    StudentLoanIndicatorSpecified = p46Data.StudentLoanIndicator
                };
        }

        /// <summary>
        /// Same pattern as the student-loan flag: the indicator is fixed at Item1 and is emitted
        /// only when TaxCodeW1M1 is true.
        /// </summary>
        MOV.mov_TaxCodeStructure BuildTaxCodeInUse(P46Data p46Data)
        {
            return new MOV.mov_TaxCodeStructure
                       {
                           Value = p46Data.TaxCode,
                           Week1Month1Indicator = MOV.mov_TaxCodeStructureWeek1Month1Indicator.Item1,
                           Week1Month1IndicatorSpecified = p46Data.TaxCodeW1M1
                       };
        }

        /// <summary>
        /// StarterA and StarterB map directly; any other P46Class2 value becomes StarterC.
        /// </summary>
        MOV.P46Statement BuildStatement(P46Data p46Data)
        {
            switch (p46Data.P46Class2)
            {
                case P46ClassType2.StarterA:
                    return MOV.P46Statement.StarterA;
                case P46ClassType2.StarterB:
                    return MOV.P46Statement.StarterB;
                default:
                    return MOV.P46Statement.StarterC;
            }
        }
    }
}
