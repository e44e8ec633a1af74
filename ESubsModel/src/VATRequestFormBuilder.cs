/*
 * Builds a VAT return declaration message. It supplies the message class, a single VAT
 * registration key, an envelope body filled from the submission's VAT figures, and an IR mark
 * added once validation has passed. Money fields are sent to the penny, while net sales, purchases
 * and EC figures are sent as whole-pound strings.
 */
using ESubs.Model.Interfaces;
using VAT;
using System;

namespace ESubs.Model
{
    public class VATRequestFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
    {
        /// <summary>
        /// Output file names for this form carry no timestamp.
        /// </summary>
        public override bool IsXmlFileNameTimeStamped
        {
            get { return false; }
        }

        public override string MessageClass
        {
            get
            {
                return "HMRC-VAT-DEC";
            }
        }

        protected override string FormFileNameRoot
        {
            get { return "SgEVATReturn"; }
        }

        /// <summary>
        /// The only key is the employer's VAT registration number.
        /// </summary>
        public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new[]
            {
                new GovTalkMessageGovTalkDetailsKey
                {
                    Type = "VATRegNo",
                    Value = submissionData.ClientData.EmployerData.VATRegistrationNumber
                }
            };
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return new VATRequestFormValidator(new GovTalkHeaderValidator());
        }

        protected override int BuildBody(GovTalkMessage message)
        {
            // The header builder fills the common envelope data from the pertains-to date,
            // employer data and credentials before the figures are set.
            VAT.IRenvelope irEnvelope = (new VATRequestIRHeaderBuilder()).BuildCommonData(
                SubmissionData.PertainsToDate, 
                SubmissionData.ClientData.EmployerData,
                SubmissionData.ClientData.Credentials);

            irEnvelope.VATDeclarationRequest.VATDueOnOutputs = 
                MonetaryCalculator.ToNearestPenny(SubmissionData.ClientData.VATData.VATDueOnOutputs);
            irEnvelope.VATDeclarationRequest.VATDueOnECAcquisitions = 
                MonetaryCalculator.ToNearestPenny(SubmissionData.ClientData.VATData.VATDueOnECAcquisitions);
            irEnvelope.VATDeclarationRequest.TotalVAT = 
                MonetaryCalculator.ToNearestPenny(SubmissionData.ClientData.VATData.TotalVAT);
            irEnvelope.VATDeclarationRequest.VATReclaimedOnInputs = 
                MonetaryCalculator.ToNearestPenny(SubmissionData.ClientData.VATData.VATReclaimedOnInputs);
            // Net VAT is sent without its sign, so -150.25 goes out as 150.25.
            irEnvelope.VATDeclarationRequest.NetVAT =
                Math.Abs(MonetaryCalculator.ToNearestPenny(SubmissionData.ClientData.VATData.NetVAT));

            irEnvelope.VATDeclarationRequest.NetSalesAndOutputs =
                MonetaryCalculator.ToNearestWholePoundString(SubmissionData.ClientData.VATData.NetSalesAndOutputs);
            irEnvelope.VATDeclarationRequest.NetPurchasesAndInputs =
                MonetaryCalculator.ToNearestWholePoundString(SubmissionData.ClientData.VATData.NetPurchasesAndInputs);
            irEnvelope.VATDeclarationRequest.NetECSupplies =
                MonetaryCalculator.ToNearestWholePoundString(SubmissionData.ClientData.VATData.NetECSupplies);
            irEnvelope.VATDeclarationRequest.NetECAcquisitions =
                MonetaryCalculator.ToNearestWholePoundString(SubmissionData.ClientData.VATData.NetECAcquisitions);

            message.Body.Any = new[] {XmlUtilities.ToXmlElement(irEnvelope)};
            // One body item is built, so the count returned is 1.
            return 1;
        }

        /// <summary>
        /// Runs after validation, so the mark is computed from the validated XML document.
        /// </summary>
        protected override void PerformPostValidationActions(GovTalkMessage message, System.Xml.XmlDocument messageXml)
        {
            AddIRMark(message, messageXml);
        }

        /// <summary>
        /// Passes the first body element through the envelope type to set the IR mark, then
        /// replaces the body with the re-serialised envelope. A null first element is left alone.
        /// </summary>
        private static void AddIRMark(GovTalkMessage message, System.Xml.XmlDocument messageXml)
        {
            var any = message.Body.Any[0];
            if (any != null)
            {
                VAT.IRenvelope irEnvelope = XmlUtilities.FromXmlElement<VAT.IRenvelope>(any);
                irEnvelope.IRheader.IRmark.Value = IRMarkGenerator.GenerateIRMark(messageXml);
                message.Body.Any = new[] { XmlUtilities.ToXmlElement(irEnvelope) };
            }
        }
    }
}
