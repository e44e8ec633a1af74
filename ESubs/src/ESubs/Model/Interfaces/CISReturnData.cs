using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Data required from the user to build a valid CIS return submission.
    /// </summary>
    public class CISReturnData
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CISReturnData()
        {
            // Starts with an empty subcontractor list. A nil return can be built with no entries
            // added.
            Subcontractors = new List<CISSubcontractorData>();
        }

        /// <summary>
        /// Data about the contractor.
        /// </summary>
        public CISContractorData Contractor { get; set; }

        /// <summary>
        /// Data about the subcontractors.
        /// </summary>
        public List<CISSubcontractorData> Subcontractors { get; set; }

        /// <summary>
        /// Declarations for the return. Each one uses the yes, no or not applicable value.
        /// </summary>
        public YesNoNAType1 NilReturnDeclaration { get; set; }
        public YesNoNAType1 EmploymentStatusDeclaration { get; set; }
        public YesNoNAType1 VerificationDeclaration { get; set; }
        public YesNoNAType1 InformationCorrectDeclaration { get; set; }
        public YesNoNAType1 InactivityDeclaration { get; set; }
        public YesNoNAType1 UnmatchedRate { get; set; }
        public string VerificationNumber { get; set; }
    }
}
