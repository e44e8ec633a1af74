/*
 * Builds the payment summary message for the 2013 RTI schema. BuildBody gets the IR envelope from
 * the header builder and fills its RTI body from the client's payment summary data through the
 * injected payment, final-submission and declarations builders. It then serialises the envelope
 * into the message body under the schema's namespace. After validation,
 * PerformPostValidationActions computes the IRmark from the message XML and writes it into the
 * envelope header by round-tripping the body through deserialisation. BuildRTIBody records whether
 * a payment-for-period item was produced, and FillBuildFormCompleteArgs reads that flag
 * afterwards.
 */
using ESubs.Model.Interfaces;
using System.Xml;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
    public class EPSFormBuilder_2013 : HmrcFormBuilder<EPSBuildFormCompleteArgs>, IRTIFormBuilder
    {
        private readonly IEPSDeclarationsBuilder _declarationsBuilder;
        private readonly IEPSFinalSubmissionBuilder _finalSubmissionBuilder;
        private readonly IRTIHeaderBuilder_2013 _headerBuilder;
        private readonly IEPSPaymentBuilder _paymentBuilder;
        /// <summary>
        /// Set by BuildRTIBody from the type of Item built; false until a body has been built on
        /// this instance.
        /// </summary>
        private bool _paymentForPeriodIncluded;
        /// <summary>
        /// Backing field for SupportedSchema; null until that property is first read.
        /// </summary>
        private SchemaData _schemaData;

        public EPSFormBuilder_2013(IEPSPaymentBuilder paymentBuilder, IEPSDeclarationsBuilder declarationsBuilder, IEPSFinalSubmissionBuilder finalSubmissionBuilder)
        {
            this._headerBuilder = new RTIIRHeaderBuilder_2013();
            this._paymentBuilder = paymentBuilder;
            this._declarationsBuilder = declarationsBuilder;
            this._finalSubmissionBuilder = finalSubmissionBuilder;
        }

        #region HmrcFormBuilder

        public override string MessageClass
        {
            get
            {
                return "HMRC-PAYE-RTI-EPS";
            }
        }

        protected override string FormFileNameRoot
        {
            get
            {
                return "ZalretiaEPS";
            }
        }

        public override bool IsXmlFileNameTimeStamped
        {
            get
            {
                return true;
            }
        }

        #endregion

        public SchemaData SupportedSchema
        {
            get
            {
                // Created on first access and reused afterwards. The validator and
                // AddBodyToMessage both take their namespace from this instance.
                return this._schemaData ?? (this._schemaData = new SchemaData(2013, 2,
                    "http://www.govtalk.gov.uk/taxation/PAYE/RTI/2",
                    SchemaResources.RTI_v2_1));
            }
        }

        /// <summary>
        /// Message keys identify the employer by tax office number and tax office reference, copied
        /// straight from the employer data.
        /// </summary>
        public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new[]
            {
                new GovTalkMessageGovTalkDetailsKey
                {
                    Type = "TaxOfficeNumber",
                    Value = submissionData.ClientData.EmployerData.TaxDistrict
                },
                new GovTalkMessageGovTalkDetailsKey
                {
                    Type = "TaxOfficeReference",
                    Value = submissionData.ClientData.EmployerData.TaxReference
                }        
            };
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return new EPSFormValidator_2013(this.SupportedSchema, new GovTalkHeaderValidator());
        }

        #region Building

        /// <summary>
        /// Returns the record count from BuildRTIBody, which is always 1 for this form.
        /// </summary>
        protected override int BuildBody(GovTalkMessage message)
        {
            RTI.IRenvelope irEnvelope = this._headerBuilder.Build(this.SubmissionData.PertainsToDate, this.SubmissionData.ClientData.EmployerData, this.SubmissionData.ClientData.Credentials);
            // The header builder returns the envelope, but its RTI element is created here so that
            // BuildRTIBody has somewhere to put the summary.
            irEnvelope.RTI = new RTI.RTI();

            int recordsProcessed = BuildRTIBody(this.SubmissionData, irEnvelope.RTI);

            AddBodyToMessage(message, irEnvelope);

            return recordsProcessed;
        }

        /// <summary>
        /// The IRmark is added only after validation and is generated from the passed message XML.
        /// </summary>
        protected override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
        {
            AddIRMark(message, messageXml);
        }

        protected static string BuildRelatedTaxYear(System.DateTime dateTime)
        {
            // Joins DateCalculator's short tax-year start and end for the date with a hyphen.
            return DateCalculator.GetShortTaxYearStart(dateTime) + "-" + DateCalculator.GetShortTaxYearEnd(dateTime);
        }

        protected override void FillBuildFormCompleteArgs(EPSBuildFormCompleteArgs args)
        {
            // Reads _paymentForPeriodIncluded, so the flag only reflects this message once
            // BuildRTIBody has run.
            EPSFormArgsBuilder.FillBuildFormCompleteArgs(args, this.SubmissionClientData.EPSData, this._paymentForPeriodIncluded);
        }

        private RTI.RTIEmployerPaymentSummaryEmpRefs BuildEmployerReferences(EmployerData employerData)
        {
            return new RTI.RTIEmployerPaymentSummaryEmpRefs
            {
                OfficeNo = employerData.TaxDistrict,
                PayeRef = employerData.TaxReference,
                AORef = employerData.AccountsOfficeReference
            };
        }

        /// <summary>
        /// Returned as object because the summary's Item can hold more than one type; BuildRTIBody
        /// checks which type came back.
        /// </summary>
        private object BuildPaymentForPeriod(EPSData data)
        {
            return this._paymentBuilder.Build(data);
        }

        private RTI.RTIEmployerPaymentSummaryQuestionsAndDeclarations BuildQuestionsAndDeclarations(EPSData data)
        {
            // Declarations are built from both the final-submission data and the declarations
            // data. The explicit cast throws InvalidCastException if the builder returns another
            // type.
            return (RTI.RTIEmployerPaymentSummaryQuestionsAndDeclarations) this._declarationsBuilder.Build(data.FinalSubmission, data.Declarations);
        }

        private RTI.RTIEmployerPaymentSummaryFinalSubmission BuildFinalSubmission(RTIFinalSubmission data)
        {
            // Explicit cast of the final-submission builder's result to the RTI type.
            return (RTI.RTIEmployerPaymentSummaryFinalSubmission) this._finalSubmissionBuilder.Build(data);
        }

        private int BuildRTIBody(ISubmissionData data, RTI.RTI rti)
        {
            RTI.RTIEmployerPaymentSummary eps = new RTI.RTIEmployerPaymentSummary
            {
                EmpRefs = BuildEmployerReferences(data.ClientData.EmployerData),
                RelatedTaxYear = BuildRelatedTaxYear(data.PertainsToDate),
                Item = BuildPaymentForPeriod(data.ClientData.EPSData),
                FinalSubmission = BuildFinalSubmission(data.ClientData.EPSData.FinalSubmission),
                QuestionsAndDeclarations = BuildQuestionsAndDeclarations(data.ClientData.EPSData)
            };

            // Only a payment-for-period item sets the flag; any other item type, or null, leaves
            // it false.
            this._paymentForPeriodIncluded = eps.Item is RTI.RTIEmployerPaymentSummaryPaymentForPeriod;
            rti.Item = eps;

            // One payment summary goes into each message.
            return 1;
        }

        private void AddBodyToMessage(GovTalkMessage message, RTI.IRenvelope body)
        {
            XmlElement xmlBody = XmlUtilities.ToXmlElement(body);
            // Replaces the xmlns value of the serialised element with the supported schema's
            // namespace. The attribute must already exist on that element.
            xmlBody.Attributes["xmlns"].Value = this.SupportedSchema.XmlNamespace;

            message.Body.Any = new[] { xmlBody };
        }

        private static void AddIRMark(GovTalkMessage message, XmlDocument messageXml)
        {
            // Reads the single body element written by AddBodyToMessage.
            XmlElement xmlBody = message.Body.Any[0];

            if (xmlBody != null)
            {
                // Saved before the round trip so the versioned namespace can be put back on the
                // re-serialised element.
                string xmlnsValue = xmlBody.Attributes["xmlns"].Value;
                // Generated from the whole message XML before the body is replaced.
                string irMark = IRMarkGenerator.GenerateIRMark(messageXml);

                // Add the unversioned namespace so it can be deserialised
                RTI.IRenvelope.InsertUnversionedNamespace(xmlBody);
                RTI.IRenvelope deserialisedBody = XmlUtilities.FromXmlElement<RTI.IRenvelope>(xmlBody);

                // Set IRMark value
                deserialisedBody.IRheader.IRmark.Value = irMark;

                //  Serialise it back again replacing the existing body
                message.Body.Any = new[] {XmlUtilities.ToXmlElement(deserialisedBody)};
                // Puts the saved namespace back on the newly serialised element.
                message.Body.Any[0].Attributes["xmlns"].Value = xmlnsValue;
            }
        }

        #endregion
    }
}
