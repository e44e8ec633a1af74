/*
 * Starter data extending EmployeeData with a job title, director and student-loan flags, pay
 * frequency and a P46ClassType2 value.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class P46Data : EmployeeData
    {
        public String JobTitle { get; set; }
        public bool TaxCodeW1M1 { get; set; }
        public Boolean IsDirector { get; set; }
        public PayFrequencyType PayFrequency { get; set; }
        public P46ClassType2 P46Class2 { get; set; }
        public bool StudentLoanIndicator { get; set; }
    }
}
