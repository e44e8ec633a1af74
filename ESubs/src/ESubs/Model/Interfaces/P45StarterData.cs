/*
 * New-starter details extending EmployeeData, covering pay, tax, tax code, tax office and leave
 * date from the previous employer, along with job, director and student-loan flags.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class P45StarterData : EmployeeData
    {
        public bool TaxCodeW1M1 { get; set; }
        public PayFrequencyType PayFrequency { get; set; }
        public double P45PayPrevEmployer { get; set; }
        public double P45TaxPrevEmployer { get; set; }
        public String PreviousTaxOfficeNumber { get; set; }
        public String PreviousTaxOfficeReference { get; set; }
        public String JobTitle { get; set; }
        public bool IsEmployeeDirector { get; set; }
        public bool ContinueStudentLoanDeductions { get; set; }
        public DateTime PreviousEmployerLeaveDate { get; set; }
        public String TaxCodePreviousEmployment { get; set; }
        /// <summary>
        /// A double can't be null, so P11FigureSupplied is what tells a real figure of 0 apart from
        /// an unsupplied one.
        /// </summary>
        public bool P11FigureSupplied { get; set; }
        public double P11Figure { get; set; }
        public bool NoPayUntilApril { get; set; }
        public bool TaxCodeW1M1PreviousEmployment { get; set; }
        /// <summary>
        /// This flag tells whether the previous employment's W1M1 value was given at all, because
        /// the bool before it reads false either way.
        /// </summary>
        public bool TaxCodeW1M1PreviousEmploymentProvided { get; set; }
    }
}
