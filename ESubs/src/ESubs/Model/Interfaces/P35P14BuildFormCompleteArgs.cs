using System;
using System.Collections.ObjectModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Completion data for a P35/P14 build: the amount payable, the cessation date and the
    /// employees included.
    /// </summary>
    public class P35P14BuildFormCompleteArgs : BuildFormCompleteArgs
    {
        /// <summary>
        /// Amount now payable for the company (Section A, No. 13 of P35).
        /// </summary>
        /// <remarks>
        /// Part of the Liability Summaries section.
        /// </remarks>
        public double AmountNowPayable { get; set; }

        public DateTime CessationDate { get; set; }

        public ReadOnlyCollection<EmployeeData> Employees {get; set;}
    }

}
