/*
 * Abstract base for per-employee form records, holding the identity, address, codes and dates that
 * the starter, leaver, P14 and P46 types here inherit.
 */
using System;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// base class for the employee details carried by a form
    /// </summary>
    public abstract class EmployeeData
    {
        protected EmployeeData()
        {
        }

        public String Forenames { get; set; }
        public String Surname { get; set; }
        public String Title { get; set; }
        public Address Address { get; set; }
        public String WorksNumber { get; set; }
        public String NINumber { get; set; }
        public String TaxCode { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public GenderType Gender { get; set; }
        public int EmployeeReference { get; set; }
        /// <summary>
        /// Returns EmployeeReference unless a derived type overrides it; none of the derived types
        /// here do.
        /// </summary>
        public virtual int DataReference
        {
            get { return EmployeeReference; }
        }

        public DateTime StartDate { get; set; }//P11
        public int PreviousSubmissionCount { get; set; }
    }
}
