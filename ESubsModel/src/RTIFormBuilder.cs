/*
 * Base class for RTI form builders. Subclasses supply the schema year and the way the IRmark is
 * placed into the body. The GovTalk keys are the employer's tax office number and reference. The
 * injected validator runs as part of the base flow. After validation the IRmark is generated from
 * the whole message XML, inserted into the body element, and the body's xmlns is restored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class RTIFormBuilder<T> : HmrcFormBuilder<T>, IRTIFormBuilder where T : BuildFormCompleteArgs, new()
    {
        private readonly IHmrcFormValidator _formValidator;
        public SchemaData SupportedSchema { get; protected set; }

        protected RTIFormBuilder(IHmrcFormValidator formValidator, SchemaData supportedSchema)
        {
            SupportedSchema = supportedSchema;
            _formValidator = formValidator;
        }

        public sealed override bool IsXmlFileNameTimeStamped => true;

        /// <summary>
        /// Two keys are always produced, in this order: TaxOfficeNumber from TaxDistrict, then
        /// TaxOfficeReference from TaxReference.
        /// </summary>
        public sealed override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new List<GovTalkMessageGovTalkDetailsKey>()
            {
                new GovTalkMessageGovTalkDetailsKey() { Type = "TaxOfficeNumber", Value = submissionData.ClientData.EmployerData.TaxDistrict },
                new GovTalkMessageGovTalkDetailsKey() { Type = "TaxOfficeReference", Value = submissionData.ClientData.EmployerData.TaxReference }
            }.ToArray();
        }

        protected sealed override IHmrcFormValidator GetValidator()
        {
            return _formValidator;
        }

        protected sealed override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
        {
            AddIRMark(message, messageXml);
        }

        /// <summary>
        /// Joins the short tax-year start and end from DateCalculator with a hyphen.
        /// </summary>
        protected virtual string BuildRelatedTaxYear(DateTime dateTime)
        {
            return DateCalculator.GetShortTaxYearStart(dateTime) + "-" + DateCalculator.GetShortTaxYearEnd(dateTime);
        }

        protected void AddBodyToMessage(XmlElement body, GovTalkMessage message)
        {
            // The body must already carry an xmlns attribute. The indexer returns null when it is
            // missing, and this assignment would then throw. The body then replaces any other
            // elements in Any.
            body.Attributes["xmlns"].Value = SupportedSchema.XmlNamespace;
            message.Body.Any = new[] { body };
        }

        protected abstract XmlElement InsertIRMark(XmlElement body, string irMark);
        protected abstract int SchemaYear { get; }

        /// <summary>
        /// The namespace is read before InsertIRMark so it can be put back onto the element that
        /// replaces the body. This matters because the inserted element may have a different xmlns.
        /// </summary>
        private void AddIRMark(GovTalkMessage message, XmlDocument messageXml)
        {
            // inner body element i.e. eps, rti etc
            XmlElement body = message.Body.Any[0];

            if (body != null)
            {
                string xmlns = body.Attributes["xmlns"].Value;

                // generate the IRMark and insert it into the body element
                string irMark = IRMarkGenerator.GenerateIRMark(messageXml);
                // The IRmark is generated from messageXml before the body is swapped, so it is
                // computed over the XML that was passed in.
                body = InsertIRMark(body, irMark);
                message.Body.Any = new[] { body };

                // ensure body element doesn't reset namespace / xmlns attribute
                message.Body.Any[0].Attributes["xmlns"].Value = xmlns;
            }
        }
    }
}
