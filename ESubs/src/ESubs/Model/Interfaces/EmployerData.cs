using System.ComponentModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Container for details serialisable for the HMRC 'Employer' element in P45 submissions.
    /// </summary>
    public class EmployerData
    {
        /// <summary>
        /// Name of the employer's company.
        /// </summary>
        /// <remarks>
        /// Part of the HMRC 'Employer' message element in P45 submissions.
        /// </remarks>
        public string CompanyName { get; set; }

        /// <summary>
        /// Two letter tax district code.
        /// </summary>
        /// <remarks>
        /// Part of the HMRC 'Employer' message element in P45 submissions;
        /// Part of PREV_EMP_REF field in EPS messages.
        /// </remarks>
        public string TaxDistrict { get; set; }

        /// <summary>
        /// Tax reference for a district or the sender of the report.
        /// </summary>
        /// <remarks>
        /// Part of the HMRC 'Employer' message element in P45 submissions;
        /// Part of PREV_EMP_REF field in EPS messages - as tax reference.
        /// </remarks>
        public string TaxReference { get; set; }

        /// <summary>
        /// Accounts office reference for the company.
        /// </summary>
        /// <remarks>
        /// Part of the HMRC 'Employer' message element in P45 submissions; or
        /// Part of the HMRC 'EmployerReference' message element in P14 submissions.
        /// 
        /// Part of PREV_EMP_REF field in EPS messages - as accounts office reference.
        /// </remarks>
        public string AccountsOfficeReference { get; set; }

        /// <summary>
        /// The employer's VAT registration number.
        /// </summary>
        public string VATRegistrationNumber { get; set; }

        /// <summary>
        /// Number of the branch.
        /// </summary>
        /// <remarks>
        /// Part of the HMRC 'Employer' message element in P45 and P14 submissions.
        /// </remarks>
        public string BranchNumber { get; set; }

        /// <summary>
        /// Postcode of the branch.
        /// </summary>
        /// <remarks>
        /// Part of the HMRC 'Employer' message element in P45 and P14 submissions.
        /// </remarks>
        public string BranchPostCode { get; set; }

        /// <summary>
        /// Company's address
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Employer's EPS ECON number.
        /// </summary>
        /// <remarks>
        /// Part of PREV_EMPREF field in EPS messages - as ECON.
        /// </remarks>
        public string ECON { get; set; }

        /// <summary>
        /// Non PAYE tax reference of the employer.
        /// </summary>
        public string NonPAYETaxReference { get; set; }

        /// <summary>
        /// Indicates whether the Non PAYE tax reference is an Income Tax Office reference or an Income Tax Reference
        /// </summary>
        public NonPAYETaxReferenceType NonPAYETaxReferenceType { get; set; }
    }
}
