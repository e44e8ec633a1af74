/*
 * Builds a P38A GovTalk submission. BuildBody works out the tax year from the pertaining date,
 * caches the employer and P38A data, gets an envelope from P38AIRHeaderBuilder, fills its P38A
 * return, and serializes it into the message body under a year-specific namespace. The validator
 * is created with the same tax year and namespace. Both depend on SubmissionTaxYear, which stays 0
 * until BuildBody sets it; with 0, XmlNamespace falls to the pre-2007 branch.
 */
using System;
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
  public class P38AFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
  {
    #region Overrides of HmrcFormBuilder<BuildFormCompleteArgs>

    public override bool IsXmlFileNameTimeStamped
    {
      get { return true; }
    }

    public override string MessageClass
    {
      get { return "IR-PAYE-P38A"; }
    }

    /// <summary>
    /// The same two keys as the IR header: tax office number, then tax office reference.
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

    protected override string FormFileNameRoot
    {
      get { return "SgeP38A"; }
    }

    protected override IHmrcFormValidator GetValidator()
    {
      return new P38AFormValidator(SubmissionTaxYear, XmlNamespace, new GovTalkHeaderValidator());
    }

    protected override int BuildBody(GovTalkMessage message)
    {
      // The tax year is the year of the year-end date that DateCalculator returns for
      // PertainsToDate.
      SubmissionTaxYear = DateCalculator.YearEndDateForDate(SubmissionData.PertainsToDate).Year; 
      EmployerData = SubmissionData.ClientData.EmployerData;
      P38AData = SubmissionData.ClientData.P38AData;

      var builder = new P38AIRHeaderBuilder();
      var envelope = builder.Build(SubmissionData.PertainsToDate, SubmissionData.ClientData.EmployerData, SubmissionData.ClientData.Credentials);
      // The employee count from the return is also returned by BuildBody.
      var count = BuildEndOfYearReturn(envelope.P38AReturn);

      AddBodyToMessage(message, envelope);
      return count;
    }

    /// <summary>
    /// No extra actions are taken after validation.
    /// </summary>
    protected override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
    {
    }

    #endregion

    #region Private methods and properties

    private int SubmissionTaxYear { get; set; }
    private EmployerData EmployerData { get; set; }
    private P38AData P38AData { get; set; }

    private int BuildEndOfYearReturn(P38A.IRenvelopeP38AReturn iRenvelopeP38AReturn)
    {
      // With zero employees P38ACount is "0" and Employee stays null, because the employee builder
      // returns null for an empty list.
      var count = P38AData.EmployeeData.Count;

      iRenvelopeP38AReturn.EmployerDetails = BuildEmployerDetails();
      iRenvelopeP38AReturn.Declarations = BuildDeclarations();
      iRenvelopeP38AReturn.Employee = _p38AEmployeeBuilder.Build(P38AData.EmployeeData, SubmissionTaxYear);
      iRenvelopeP38AReturn.P38ACount = count.ToString();
      return count;
    }

    private P38A.IRenvelopeP38AReturnDeclarations BuildDeclarations()
    {
      // From 2008 on, the two declarations are set opposite to each other: no employees gives
      // P46Held Yes and P38ACompleted No, and any employees give P46Held No and P38ACompleted Yes.
      // Earlier years send only P38ACompleted Yes.
      if (SubmissionTaxYear > 2007)
      {
        var p46Value = P38AData.EmployeeData.Count > 0 ? P38A.YesNoType.No : P38A.YesNoType.Yes;

        var p38AValue = p46Value == P38A.YesNoType.Yes ? P38A.YesNoType.No : P38A.YesNoType.Yes;

        return new P38A.IRenvelopeP38AReturnDeclarations
        {
          P46Held = p46Value,
          P46HeldSpecified = true,
          P38ACompleted = p38AValue,
          P38ACompletedSpecified = true
        };
      }

      return new P38A.IRenvelopeP38AReturnDeclarations
               {
                 P38ACompleted = P38A.YesNoType.Yes,
                 P38ACompletedSpecified = true
               };
    }

    private P38A.IRenvelopeP38AReturnEmployerDetails BuildEmployerDetails()
    {
      return new P38A.IRenvelopeP38AReturnEmployerDetails
               {
                 EmployerName = BuildEmployerName(EmployerData),
                 EmployerAddress = BuildEmployerAddress(EmployerData)
               };
    }

    private P38A.InternationalAddressStructure BuildEmployerAddress(EmployerData employerData)
    {
      // For YE 2006/7 onwards the address is not required. Only send if YE2005/06 or previous. \\
      if (SubmissionTaxYear < 2007)
      {
        // This should be true, checked at the boundary...
        if (employerData.Address == null)
          return null;

        // This should be true, checked at the boundary...
        var lines = AddressBuilder.Lines(employerData.Address.Lines, false);
        // No usable address lines means no employer address at all.
        if (lines == null)
          return null;

        return new P38A.InternationalAddressStructure
                 {
                     Line = lines,
                     Country = employerData.Address.Country,
                     PostCode = AddressBuilder.PostCode(employerData.Address.PostCode)
                 };
      }

      return null;
    }

    private static string BuildEmployerName(EmployerData employerData)
    {
      return employerData.CompanyName;
    }
    
    private void AddBodyToMessage(GovTalkMessage message, P38A.IRenvelope body)
    {
      // The namespace is overwritten on the serialized element; this needs an xmlns attribute,
      // since a missing one makes Attributes["xmlns"] null and .Value throws.
      var xmlBody = XmlUtilities.ToXmlElement(body);
      xmlBody.Attributes["xmlns"].Value = XmlNamespace;
      message.Body.Any = new[] { xmlBody };
    }

    private string XmlNamespace
    {
      get
      {
        const string xml2012 = @"http://www.govtalk.gov.uk/taxation/P38A/12-13/1";
        // Years 2007 to 2013 each map to their own versioned namespace. Any later year logs an
        // error and reuses the 2012-13 namespace, and years before 2007 get the unversioned one.
        switch (SubmissionTaxYear)
        {
          case 2013:
            {
              return xml2012;
            }
          case 2012:
            {
              return "http://www.govtalk.gov.uk/taxation/P38A/11-12/1";
            }
          case 2011:
            {
              return "http://www.govtalk.gov.uk/taxation/P38A/10-11/1";
            }
          case 2010:
            {
              return "http://www.govtalk.gov.uk/taxation/P38A/09-10/1";
            }
          case 2009:
            {
              return "http://www.govtalk.gov.uk/taxation/P38A/08-09/1";
            }
          case 2008:
            {
              return "http://www.govtalk.gov.uk/taxation/P38A/07-08/1";
            }
          case 2007:
            {
              return "http://www.govtalk.gov.uk/taxation/P38A/06-07/1";
            }
          default:
            {
              if (SubmissionTaxYear < 2007)
              {
                return "http://www.govtalk.gov.uk/taxation/P38A";
              }
              Logger.Log(LogEntryType.Error, "P38A namespace not found for InYearSchema version " + SubmissionTaxYear);
              return xml2012;
            }
        }
      }
    }

    /// <summary>
    /// A single employee builder is shared across builds; it keeps no state between calls.
    /// </summary>
    private readonly P38AEmployeeBuilder _p38AEmployeeBuilder = new P38AEmployeeBuilder();
    #endregion
  }
}
