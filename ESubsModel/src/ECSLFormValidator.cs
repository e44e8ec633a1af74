/*
 * Validates EC Sales List messages against the VAT core and European sales declaration schemas
 * through the HmrcFormValidator base. No schema error handlers are registered and the
 * business-rule step is empty, so the schema list is all this class adds.
 */
using System.Collections.Generic;
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public class ECSLFormValidator : HmrcFormValidator
    {
        public ECSLFormValidator(IGovTalkHeaderValidator govTalkHeaderValidator) :
            base(govTalkHeaderValidator)
        {
        }

        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorCodes)
        {
        }

        protected override List<SchemaData> SchemaDataList
        {
            get
            {
                // A new list is built on each read; each entry pairs a schema namespace with its
                // embedded schema resource.
                return new List<SchemaData>
                           {
                               new SchemaData("http://www.govtalk.gov.uk/taxation/vat/core/1",
                                              Interfaces.Messaging.HMRC.Forms.SchemaResources.VATCORE),
                               new SchemaData("http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1",
                                              Interfaces.Messaging.HMRC.Forms.SchemaResources.EuropeanSalesDeclarationRequest)
                           };
            }
        }

        protected override void ValidateAgainstBusinessRules(
            ref XmlElement body,
            ErrorInfoDictionary errorCodes,
            IValidationResults validationResults)
        {
        }
    }
}
