/*
 * String constants used across the model: submission endpoint URIs, header key names and the XML
 * file names for poll, submit and delete messages.
 */
namespace ESubs.Model
{
    /// <summary>
    /// HMRC test and live transaction-engine submission endpoints, plus one further submission
    /// endpoint.
    /// </summary>
    public static class DefaultMessageUriValues
    {
        public const string SageUri = "https://submissions.example/services/internetsubmission.aspx";
        public const string HmrcTestUri = "https://test-transaction-engine.tax.service.gov.uk/submission";
        public const string HmrcLiveUri = "https://transaction-engine.tax.service.gov.uk/submission";
    }

    /// <summary>
    /// Key names for header entries; each constant's value equals its own name.
    /// </summary>
    public static class GovTalkHeaderKeys
    {
        public const string TaxOfficeNumber = "TaxOfficeNumber";
        public const string TaxOfficeReference = "TaxOfficeReference";
        public const string VATRegNo = "VATRegNo";
        public const string BranchNo = "BranchNo";
        public const string Postcode = "Postcode";
    }

    public static class HMRCMessageFileNames
    {
        public const string PollRequest = "PollRequest.xml";
        public const string PollResponse = "PollResponse.xml";
        public const string SubmitResponse = "IRSubmitResponse.xml";
        public const string DeleteRequest = "DeleteRequest.xml";
        public const string DeleteResponse = "DeleteResponse.xml";
    }
}
