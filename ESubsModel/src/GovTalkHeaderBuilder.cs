/*
 * Fills a GovTalk envelope that the caller has already created with fixed header values, plus the
 * sender, routing and test settings of one submission. Build stores the submission data in a
 * field, sets the envelope version, then fills the message details, the sender credentials and the
 * GovTalk details in turn. The private helpers read that field, so they only work after Build has
 * set it. The component version is fixed for each instance when it is constructed. The code
 * assigns into Header, MessageDetails, SenderDetails and GovTalkDetails without creating them, so
 * the caller must pass a message whose sub-objects already exist.
 */
using System;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
    public class GovTalkHeaderBuilder : IGovTalkHeaderBuilder
    {
        /// <summary>
        /// Set on each Build call and read by every helper; a later Build on the same instance
        /// replaces it.
        /// </summary>
        private ISubmissionData _submissionData;

        public const string EnvelopeVersion = "2.0";

        public const string Role = "principal";

        public const string TargetDetailsOrganisation = "IR";

        private readonly string _componentVersion;

        public GovTalkHeaderBuilder(string componentVersion)
        {
            _componentVersion = componentVersion;
        }

        #region IGovTalkHeadersBuidler Implementation

        public void Build(GovTalkMessage message, ISubmissionData submissionData)
        {
            _submissionData = submissionData;

            message.EnvelopeVersion = EnvelopeVersion;

            BuildHeader(message);
            BuildGovTalkDetails(message);
        }

        #endregion IGovTalkHeadersBuidler Implementation

        private void BuildHeader(GovTalkMessage message)
        {
            BuildHeaderMessageDetails(message.Header);
            BuildHeaderSenderDetails(message.Header);
        }

        private void BuildHeaderMessageDetails(GovTalkMessageHeader header)
        {
            header.MessageDetails.Qualifier = GovTalkMessageHeaderMessageDetailsQualifier.request;
            header.MessageDetails.Function = GovTalkMessageHeaderMessageDetailsFunction.submit;
            header.MessageDetails.FunctionSpecified = true;
            header.MessageDetails.CorrelationID = string.Empty;
            header.MessageDetails.Transformation = GovTalkMessageHeaderMessageDetailsTransformation.XML;
            header.MessageDetails.TransformationSpecified = true;
            // GatewayTest is "1" for a test submission and null otherwise, so a live submission
            // carries no test marker value.
            header.MessageDetails.GatewayTest = _submissionData.ConfigurationData.TestSubmission ? "1" : null;
            header.MessageDetails.GatewayTimestampSpecified = false;
        }

        private void BuildHeaderSenderDetails(GovTalkMessageHeader header)
        {
            var idAuthentication = new IDAuthentication();
            idAuthentication.SenderID = _submissionData.ClientData.Credentials.UserID;
            idAuthentication.Authentication = new[]
                                         {
                                             new IDAuthenticationAuthentication
                                             {
                                                 // The password goes in Item as the value for the
                                                 // clear method, after GetPassword has limited its
                                                 // length.
                                                 Method = IDAuthenticationAuthenticationMethod.clear,
                                                 Role = Role,
                                                 Item = GetPassword()
                                             }
                                         };

            header.SenderDetails.EmailAddress = _submissionData.ClientData.Credentials.Email;
            header.SenderDetails.IDAuthentication = idAuthentication;
        }

        private string GetPassword()
        {
            string password = _submissionData.ClientData.Credentials.Password;

            // A password over 128 characters keeps only its first 128, so a 130-character password
            // loses its last two characters; null and shorter values pass through unchanged.
            if (password != null && password.Length > 128)
            {
                password = password.Substring(0, 128);
            }

            return password;
        }

        private void BuildGovTalkDetails(GovTalkMessage message)
        {
            // The routing timestamp is flagged as present only for a test submission whose
            // TimeStampDate differs from DateTime.MinValue; a live submission with a date still
            // assigns Timestamp below but leaves TimestampSpecified false.
            bool timestamp = _submissionData.ConfigurationData.TimeStampDate != DateTime.MinValue && _submissionData.ConfigurationData.TestSubmission;
            // Replaces any existing target and routing arrays with a single entry each.
            message.GovTalkDetails.TargetDetails = new[] {TargetDetailsOrganisation};
            message.GovTalkDetails.ChannelRouting = new[]
                                               {new GovTalkMessageGovTalkDetailsChannelRouting
                                                   {
                                                       Channel = new GovTalkMessageGovTalkDetailsChannelRoutingChannel
                                                                     {
                                                                         ItemElementName = ItemChoiceType.URI,
                                                                         Version = _componentVersion,
                                                                         Product = _submissionData.ClientData.ApplicationData.SubmissionComponentName,
                                                                         Item = _submissionData.ClientData.ApplicationData.VendorID
                                                                     },
                                                         Timestamp = _submissionData.ConfigurationData.TimeStampDate,
                                                         TimestampSpecified = timestamp
                                                   }};
        }
    }
}
