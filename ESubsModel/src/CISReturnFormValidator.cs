/*
 * Validates CIS return messages against the CISreturn schema for its namespace on top of the
 * common HmrcFormValidator behaviour. Both the schema error-handler registration and the
 * business-rule check are empty overrides, so only checks in the base class and schema apply.
 */
using System.Collections.Generic;
using System.Xml;
using ESubs.Model.Interfaces.Messaging.HMRC;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// A validator for the CISReturn form
    /// </summary>
    public class CISReturnFormValidator : HmrcFormValidator
    {
        public CISReturnFormValidator(IGovTalkHeaderValidator govTalkHeaderValidator)
            : base(govTalkHeaderValidator)
        {

        }

        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorCodes)
        {
        }

        /// <summary>
        /// A new list is built on every access; it holds one schema, tied to the CISreturn
        /// namespace.
        /// </summary>
        protected override List<SchemaData> SchemaDataList
        {
            get
            {
                return new List<SchemaData>
                    {
                        new SchemaData("http://www.govtalk.gov.uk/taxation/CISreturn", SchemaResources.CISreturn_v1_2),
                    };
            }

        }

        protected override void ValidateAgainstBusinessRules(ref XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults)
        {
        }

    }
}
