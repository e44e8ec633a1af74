/*
 * Describes an EAS submission as nested containers: EASData holds part numbering and a list of
 * employees, and each employee, an EmployeeData subtype, holds a list of employments. Each
 * employment points to one payment record with tax code details. Constructors create both lists
 * empty so items can be added at once, while Payment stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    public class EASEmploymentPayment
    {
        public string TaxCode { get; set; }

        public bool TaxCodeBasisNonCumulative { get; set; }

        public string TaxCodeSVR { get; set; }

    }
    public class EASEmploymentData
    {
        public bool OccupationPensionIndicator { get; set; }

        public bool ExpatIndicator { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset start or leave date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public System.DateTime StartDate { get; set; }

        public System.DateTime LeaveDate { get; set; }

        public string PayrollID { get; set; }

        public bool PaymentToANonIndividual { get; set; }

        public bool IrregularEmployment { get; set; }


        #region Payment 
        public EASEmploymentPayment Payment { get; set; }
        #endregion

    }
    public class EASEmployeeData : EmployeeData
    {
        public EASEmployeeData()
        {
            Employments = new List<EASEmploymentData>();
        }

        public List<EASEmploymentData> Employments { get; set; }        
    }

    /// <summary>
    /// Container for details serialisable for an EAS submission.
    /// </summary>
    public class EASData
    {
        public EASData()
        {
            EmployeeData = new List<EASEmployeeData>();
            
        }

        public int NumberOfParts { get; set; }

        public string PartID { get; set; }


        public List<EASEmployeeData> EmployeeData { get; set; }
    }
}
