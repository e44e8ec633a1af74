/*
 * Validates CIS verification request bodies against the single CISrequest schema listed in
 * SchemaDataList. It registers no schema error handlers and adds no business rules, so both of
 * those overrides stay empty. The GovTalk header validator it receives is handed on to the base
 * class.
 */
namespace ESubs.Model
{
  using System.Collections.Generic;
  using System.Xml;
  using Interfaces;
  using Interfaces.Messaging.HMRC.Forms;

  public class CISRequestFormValidator : HmrcFormValidator
  {
    public CISRequestFormValidator(IGovTalkHeaderValidator govTalkHeaderValidator)
      : base(govTalkHeaderValidator)
    {
    }

    protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorCodes)
    {
    }

    protected override List<SchemaData> SchemaDataList
    {
      get
      {
        return new List<SchemaData>
               {
                 new SchemaData("http://www.govtalk.gov.uk/taxation/CISrequest",
                   SchemaResources.CISrequest_v1_2)
               };
      }
    }

    protected override void ValidateAgainstBusinessRules(ref XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults)
    {
    }
  }
}
