/*
 * Validates a P38A message body. Validation uses a schema set made of the core schema plus the
 * schema for the submission tax year, both under the namespace supplied by the form builder, along
 * with employee, employer and P38A-specific schema error handlers. The business-rule step
 * deserializes the body into P38A objects and rewrites each employee's address lines through
 * AddressBuilder. It then reserializes the body and gives the new element back through the ref
 * parameter with its original namespace restored.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
  public class P38AFormValidator : HmrcFormValidator
  {
    private string XmlNamespace { get; set; }
    private int SubmissionTaxYear { get; set; }

    /// <summary>
    /// The namespace and tax year must match what the form builder used, because the schema list
    /// and schema choice are based on them.
    /// </summary>
    public P38AFormValidator(int submissionTaxYear, string xmlNamespace, IGovTalkHeaderValidator govTalkHeaderValidator) : base(govTalkHeaderValidator)
    {
      XmlNamespace = xmlNamespace;
      SubmissionTaxYear = submissionTaxYear;
    }

    protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
    {
      // The shared employee handlers are registered under "Employee" and the employer-name handler
      // under "P38AReturn".
      errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeForenames("Employee"));
      errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeSurname("Employee"));
      errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeAddressLine("Employee"));
      errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeePostCode("Employee"));
      errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployerName("P38AReturn"));
      errorDictionary.AddSchemaErrorHandler(new P38AErrors.ErrorHandlerWorkType());
      errorDictionary.AddSchemaErrorHandler(new P38AErrors.ErrorHandlerTotalPay());
    }

    protected override List<SchemaData> SchemaDataList
    {
      get
      {
        // Both schemas are registered under the same target namespace.
        return new List<SchemaData>
                 {
                   new SchemaData(XmlNamespace, SchemaResources.core_v2_0),
                   new SchemaData(XmlNamespace, GetSchemaForSubmissionTaxYear())
                 };
      }
    }

    protected override void ValidateAgainstBusinessRules(ref System.Xml.XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults)
    {
      // The original namespace is kept so it can be put back on the rebuilt element; during
      // deserialization the element carries the namespace "P38A".
      var originalNamespace = body.Attributes["xmlns"].Value;
      body.Attributes["xmlns"].Value = "P38A";

      //Convert into P38A object so we can validate..
      var irenvelope = XmlUtilities.FromXmlElement<P38A.IRenvelope>(body);

      // With no employees nothing is changed, but the body is still reserialized below.
      if (irenvelope.P38AReturn.Employee != null)
      {
        foreach(var empData in irenvelope.P38AReturn.Employee)
        {
          ValidateEmployeeData(empData);
        }
      }

      // Reset namespace then output to return XmlElement...
      body = XmlUtilities.ToXmlElement(irenvelope);
      // Because body is passed by ref, the caller receives the new element with its original
      // namespace restored.
      body.Attributes["xmlns"].Value = originalNamespace;
    }

    private void ValidateEmployeeData(P38A.Employee employee)
    {
      //Strip trailing white space at end of address lines (total length of all address lines must not exceed 160 characters)
      if (employee.Address != null && employee.Address.Line != null)
      {
        // Passing true here differs from the false used when the builders first produce address
        // lines.
        employee.Address.Line = AddressBuilder.Lines(employee.Address.Line, true);
      }
    }

    private string GetSchemaForSubmissionTaxYear()
    {
      // Unlisted years fall back by direction: before 2005 uses the 2005 schema, and after 2013
      // uses the 2013 schema.
      switch (SubmissionTaxYear)
      {
        case 2013:
          {
            return SchemaResources.p38a_2013_v1_0;
          }
        case 2012:
          {
            return SchemaResources.P38A_2012_v1_0;
          }
        case 2011:
          {
            return SchemaResources.P38A_2011_v1_0;
          }
        case 2010:
          {
            return SchemaResources.p38a_2010_v1_0;
          }
        case 2009:
          {
            return SchemaResources.P38A_2009_v1_0;
          }
        case 2008:
          {
            return SchemaResources.p38a_2008_v1_0;
          }
        case 2007:
          {
            return SchemaResources.P38A_2007_v1_0;
          }
        case 2006:
          {
            return SchemaResources.p38a_2006_v1_0;
          }
        case 2005:
          {
            return SchemaResources.p38a_2005_v2_0;
          }
        default:
          {
            return SubmissionTaxYear < 2005
                     ? SchemaResources.p38a_2005_v2_0
                     : SchemaResources.p38a_2013_v1_0;
          }
      }
    }
  }
}
