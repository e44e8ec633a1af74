/*
 * Builds the IRenvelope header for EAS submissions with the same steps as
 * CISRequestIRHeaderBuilder.BuildCommonData, but using the EAS schema types. The period end comes
 * from DateCalculator.YearEndDateForDate instead of a 5th-of-month rule. The agent contact is
 * omitted when both agent names are null, and the agent surname goes through NameBuilder.Surname.
 * Build is an instance method. The IR mark value is an empty string here and is replaced in
 * EASFormBuilder.InsertIRMark.
 */
namespace ESubs.Model
{
  using System;
  using EAS;
  using Interfaces;

  public class EASIRHeaderBuilder
  {
    public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
    {
      var irEnvelope = new IRenvelope();
      var irHeader = new IRheader();
      irHeader.Keys = CreateKeys(employerData);
      // The pertains-to date passed in by EASFormBuilder is mapped to a year end date by
      // DateCalculator.
      irHeader.PeriodEnd = CalculatePeriodEnd(submitDate);

      irHeader.Principal = CreatePrincipal(credentials);
      irHeader.Agent = CreateAgent(credentials);

      irHeader.DefaultCurrency = IRheaderDefaultCurrency.GBP;
      irHeader.DefaultCurrencySpecified = true;
      irHeader.IRmark = new IRheaderIRmark {Type = IRheaderIRmarkType.generic, Value = string.Empty};
      irHeader.Sender = CreateSender(credentials);

      irEnvelope.IRheader = irHeader;

      return irEnvelope;
    }

    private IRheaderSender CreateSender(SubmissionCredentials credentials)
    {
      // This is a direct cast, so a Sender of another type throws InvalidCastException.
      return (IRheaderSender)credentials.Sender;
    }

    private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
    {
      // Non-agent submissions return null, leaving the agent block out of the header.
      if (credentials.AgentSubmission)
      {
        return new IRheaderAgent
                 {
                   AgentID = "Agent", 
                   Company = credentials.AgentName, 
                   Contact = CreateAgentContactDetails(credentials),
                   Address = CreateAgentAddress(credentials)
                 };
      }

      return null;
    }

    private static IRheaderAgentAddress CreateAgentAddress(SubmissionCredentials credentials)
    {
      // No agent address gives a null Address; otherwise AddressBuilder formats the country,
      // postcode and lines.
      if (credentials.AgentAddress == null) return null;
      return new IRheaderAgentAddress {Country = AddressBuilder.Country(credentials.AgentAddress.Country), PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode), Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)};
    }

    private static EmployerAlignmentSubmission_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
    {
      // Returns null only when both names are null, so a single given name is enough to build the
      // contact.
      if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null) return null;
      return new EmployerAlignmentSubmission_ContactDetailsStructure
               {
                 Name = new EmployerAlignmentSubmission_ContactDetailsStructureName 
                          {
                            Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                            Sur = NameBuilder.Surname(credentials.AgentContactSurname)
                          }
               };
    }

    private static DateTime CalculatePeriodEnd(DateTime submissionDate)
    {
      return DateCalculator.YearEndDateForDate(submissionDate);
    }

    private static IRheaderKey[] CreateKeys(EmployerData employerData)
    {
      // The employer's tax district and reference map to TaxOfficeNumber and TaxOfficeReference,
      // in that order.
      return new[] {
                    new IRheaderKey {Type = "TaxOfficeNumber", Value = employerData.TaxDistrict}, 
                    new IRheaderKey {Type = "TaxOfficeReference", Value = employerData.TaxReference}, 
                  };
    }

    private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
    {
      var result = new IRheaderPrincipal();
      result.Contact = new EmployerAlignmentSubmission_ContactDetailsStructure();
      var principalName = new EmployerAlignmentSubmission_ContactDetailsStructureName();
      principalName.Ttl = NameBuilder.Title(credentials.Title);
      principalName.Fore = NameBuilder.ForeNames(credentials.Forenames);
      principalName.Sur = NameBuilder.Surname(credentials.Surname);

      // Email and telephone arrays are created only for non-null values, so missing details add no
      // empty entries.
      if (credentials.Email != null)
      {
        result.Contact.Email = new[]
                          {
                            new EmployerAlignmentSubmission_ContactDetailsStructureEmail
                            {
                              Preferred = EmployerAlignmentSubmission_YesNoType.Yes, PreferredSpecified = true,
                              Type = EmployerAlignmentSubmission_WorkHomeType.W, TypeSpecified = true,
                              Value = credentials.Email
                            }
                          };
      }

      string phoneNumber = credentials.Telephone;
      // Mobile is flagged only for numbers starting with 07, and MobileSpecified follows it, so
      // the Mobile element is written only with the value Yes.
      bool isMobile = (phoneNumber != null) && phoneNumber.StartsWith("07");
      if (phoneNumber != null)
      {
        result.Contact.Telephone = new[]
                              {
                                new EmployerAlignmentSubmission_TelephoneStructure
                                  {
                                    // PreferredSpecified is false, so Preferred is not serialized
                                    // for the telephone, while the email entry is marked as
                                    // preferred.
                                    Preferred = EmployerAlignmentSubmission_YesNoType.No,
                                    PreferredSpecified = false,
                                    Type = EmployerAlignmentSubmission_WorkHomeType.W,
                                    TypeSpecified = true,
                                    Number = phoneNumber,
                                    MobileSpecified = isMobile,
                                    Mobile = isMobile ? EmployerAlignmentSubmission_YesNoType.Yes : EmployerAlignmentSubmission_YesNoType.No
                                  }
                              };
      }

      result.Contact.Name = principalName;

      return result;
    }
  }
}
