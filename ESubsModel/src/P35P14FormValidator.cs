/*
 * Checks P35/P14 end-of-year messages in three ways: schema error handlers, a core schema plus a
 * year-specific schema, and business-rule validators. The tax year given to the constructor picks
 * the year schema and sets up both the P35 and P14 validators. The business-rule pass turns the
 * body back into an IRenvelope, validates the P35 part and each P14 item, and then rebuilds the
 * body with its original namespace.
 */
using System.Collections.Generic;
using System.Xml;

using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
using ESubs.Model.P35P14Errors;

using P35P14;

namespace ESubs.Model
{
    public class P35P14FormValidator : HmrcFormValidator
    {
        /// <summary>
        /// Both validators are created once in the constructor for the given tax year and reused
        /// for every validation.
        /// </summary>
        private readonly P35Validator _p35Validator;
        private readonly P14Validator _p14Validator;

        private string XmlNamespace { get; set; }
        private int SubmissionTaxYear { get; set; }

        public P35P14FormValidator(int submissionTaxYear, string xmlNamespace, IGovTalkHeaderValidator govTalkHeaderValidator)
            : base(govTalkHeaderValidator)
        {
            XmlNamespace = xmlNamespace;
            SubmissionTaxYear = submissionTaxYear;
            // P14 validation hands NIC checks to a P14NICsValidator for the same year, which is
            // given a fixed message string.
            _p14Validator = new P14Validator(submissionTaxYear, new P14NICsValidator(submissionTaxYear, " If you require further assistance, please contact Vendor Support on 0000 000 0000 or via email on support@vendor.example."));
            _p35Validator = new P35Validator(submissionTaxYear);
        }

        /// <summary>
        /// Registration order matters, because ErrorInfoDictionary uses the first handler that
        /// recognises a node. Agent and principal handlers are asked before employee, employer and
        /// form-field handlers.
        /// </summary>
        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentForenames());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentSurname());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentAddressLine());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentPostCode());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPrincipalSurname());

            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeForenames("P14"));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeSurname("P14"));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeAddressLine("P14"));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeePostCode("P14"));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployerName("EmployerDetails"));

            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerP35IncentivePayment());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerP35SxPRecovered());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerP35ECON());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerNINO());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerWorkNumber());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerTaxCode());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPayAndTaxPrevEmp());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPayAndTaxThisEmp());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerSCON());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerNICEarnings());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerNICTotals());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerP14SxP());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerP14Count());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerNumberOfParts());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerUniqueID());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerNICTableLetter());
        }

        /// <summary>
        /// Builds a new list on each read. Both schemas are registered under the same year-specific
        /// XmlNamespace.
        /// </summary>
        protected override List<SchemaData> SchemaDataList
        {
            get
            {
                return new List<SchemaData> {
                            new SchemaData(XmlNamespace, SchemaResources.core_v2_0),
                            new SchemaData(XmlNamespace, GetSchemaForSubmissionTaxYear())
                        };
            }
        }

        protected override void ValidateAgainstBusinessRules(ref XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults)
        {
            // The original xmlns is saved before the unversioned namespace is inserted, so it can
            // be put back on the rebuilt body afterwards.
            var xmlns = body.Attributes["xmlns"].Value;
            IRenvelope.InsertUnversionedNamespace(body);
            IRenvelope payload = XmlUtilities.FromXmlElement<IRenvelope>(body);
            if (payload != null)
            {
                ValidateP35(payload.EndOfYearReturn, validationResults);
                ValidateP14s(payload.EndOfYearReturn, validationResults);
            }
            // The ref parameter is replaced with the re-serialized payload, and the caller
            // receives this new element.
            body = XmlUtilities.ToXmlElement(payload);
            body.Attributes["xmlns"].Value = xmlns;
        }

        private void ValidateP35(IRenvelopeEndOfYearReturn endOfYearReturn, IValidationResults validationResults)
        {
            _p35Validator.Validate(endOfYearReturn, validationResults);
        }

        /// <summary>
        /// Walks ItemsElementName alongside Items. The index check skips element names that have no
        /// matching item, and only entries tagged P14 are validated.
        /// </summary>
        public void ValidateP14s(IRenvelopeEndOfYearReturn endOfYearReturn, IValidationResults validationResults)
        {
            var typeChoices = endOfYearReturn.ItemsElementName;
            for (int index = 0; index < typeChoices.Length; index++)
            {
                if (index < endOfYearReturn.Items.Length)
                    if (typeChoices[index] == ItemsChoiceType.P14)
                    {
                        var p14 = endOfYearReturn.Items[index] as P14;
                        _p14Validator.Validate(p14, validationResults);
                    }
            }
        }

        /// <summary>
        /// Uses the same year mapping as the form builder's namespace. Years before 2005 use the
        /// 2005 schema, and unknown later years quietly use the 2013 schema.
        /// </summary>
        private string GetSchemaForSubmissionTaxYear()
        {
            switch (SubmissionTaxYear)
            {
                case 2013:
                    return SchemaResources.eoy_2013_v1_0;
                case 2012:
                    return SchemaResources.eoy_2012_v1_1;
                case 2011:
                    return SchemaResources.EOY_2011_v1_0;
                case 2010:
                    return SchemaResources.EOY_2010_v1_0;
                case 2009:
                    return SchemaResources.EOY_2009_v1_0;
                case 2008:
                    return SchemaResources.EOY_2008_v1_0;
                case 2007:
                    return SchemaResources.EOY_2007_v1_2;
                case 2006:
                    return SchemaResources.EOY_2006_v2_0;
                case 2005:
                    return SchemaResources.EOY_2005_v3_0;
            }
            if (SubmissionTaxYear < 2005)
            {
                return SchemaResources.EOY_2005_v3_0;
            }
            return SchemaResources.eoy_2013_v1_0;
        }
    }
}
