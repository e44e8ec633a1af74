using System.Collections.Generic;
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Data required from the user to build a valid CIS requests submission.
    /// </summary>
    public class CISRequestData
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CISRequestData()
        {
            // The list starts empty so callers can add subcontractors at once. Contractor stays
            // null until it is set.
            Subcontractors = new List<CISSubcontractorData>();
        }

        /// <summary>
        /// Data about the contractor.
        /// </summary>
        /// <remarks>
        /// Refers to the submission IRenvelope.body CISSubRequest.contractor structure.
        /// </remarks>
        public CISContractorData Contractor { get; set; }

        /// <summary>
        /// Data about the subcontractors.
        /// </summary>
        /// <remarks>
        /// Refers to the submission IRenvelope.body CISSubRequest.subcontractor structure.
        /// </remarks>
        public List<CISSubcontractorData> Subcontractors { get; set; }

        /// <summary>
        /// Value entered for the declaration.
        /// </summary>
        /// <remarks>
        /// Refers to the submission IRenvelope.body CISSubRequest message-level declaration field.
        /// </remarks>
        public YesNoNAType1 Declaration { get; set; }

        /// <summary>
        /// Indicates how the validation failure of individual forms should be handled.
        /// </summary>
        public ICISResponseAction1 ResponseHandler { get; set; }
    }
}
