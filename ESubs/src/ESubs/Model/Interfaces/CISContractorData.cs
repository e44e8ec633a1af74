namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Data about the contractor in a CIS submission.
    /// </summary>
    public class CISContractorData
    {
        /// <summary>
        /// Contractor identifiers written into CIS request and return messages.
        /// </summary>
        public string UTR { get; set; }
        public string AccountsOfficeRef { get; set; }
    }
}
