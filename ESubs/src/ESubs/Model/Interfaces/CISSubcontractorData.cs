/*
 * Holds the fields for one subcontractor in a CIS submission: action and type, personal and
 * business identifiers, contact details and payment totals. Partnership name and reference sit in
 * a separate class that each subcontractor references.
 */
namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Data about a subcontractor in a CIS submission.
    /// </summary>
    public class CISSubcontractorData
    {
        public CISRequestActionType1 Action { get; set; }
        public SubcontractorType1 Type { get; set; }
        public string TradingName { get; set; }
        public string Title { get; set; }
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string WorksNumber { get; set; }
        public string UTR { get; set; }
        public string CRN { get; set; }
        public string NINO { get; set; }
        public CISSubcontractorPartnershipData Partnership { get; set; }
        /// <summary>
        /// Reuses the shared Address type, so only its individual line properties are serialized,
        /// not its Lines array.
        /// </summary>
        public Address Address { get; set; }
        public string Telephone { get; set; }
        public YesNoNAType1 UnmatchedRate { get; set; }
        public string VerificationNumber { get; set; }
        /// <summary>
        /// Monetary totals here are doubles, so amounts are stored as binary floating-point values
        /// rather than decimals.
        /// </summary>
        public double TotalPayments { get; set; }
        public double CostOfMaterials { get; set; }
        public double TotalDeducted { get; set; }
    }

    /// <summary>
    /// Data about the partnership of a subcontractor in a CIS submission.
    /// </summary>
    public class CISSubcontractorPartnershipData
    {
        public string Name { get; set; }
        public string UTR { get; set; }
    }
}
