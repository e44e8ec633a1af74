/*
 * Builds the IRenvelope header used by CIS verification requests: tax office keys, a period end on
 * the 5th of a month, principal and optional agent contact details, GBP currency, an IR mark entry
 * and the sender taken from the credentials. BuildCommonData is the single entry point and
 * assembles the header from the private creators. CISRequestFormBuilder calls it with the
 * submission's pertains-to date. The IR mark value is an empty string here and is replaced with
 * the generated mark in CISRequestFormBuilder.AddIRMark after validation.
 */
namespace ESubs.Model
{
  using System;
  using CISRequest;
  using Interfaces;

  public class CISRequestIRHeaderBuilder
  {
    public static IRenvelope BuildCommonData(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
    {
      var irEnvelope = new IRenvelope();

      var irHeader = new IRheader();
      irHeader.Keys = CreateKeys(employerData);
      irHeader.PeriodEnd = CalculateMonthEndDate(submitDate);

      irHeader.Principal = CreatePrincipal(credentials);
      irHeader.Agent = CreateAgent(credentials);

      irHeader.DefaultCurrency = IRheaderDefaultCurrency.GBP;
      irHeader.DefaultCurrencySpecified = true;
      irHeader.IRmark = new IRheaderIRmark {Type = IRheaderIRmarkType.generic, Value = string.Empty};
      irHeader.Sender = CreateSender(credentials);

      irEnvelope.IRheader = irHeader;

      return irEnvelope;
    }

    /// <summary>
    /// The result is always day 5: in the same month when the submission day is 1 to 5, otherwise
    /// in the next month. For example, day 6 of month 12 moves to month 13, which the rollover
    /// turns into month 1 of the following year, giving the 5th of that January.
    /// </summary>
    public static DateTime CalculateMonthEndDate(DateTime submissionDate)
    {
      var submissionDay = submissionDate.Day;
      var submissionMonth = submissionDate.Month;
      var submissionYear = submissionDate.Year;

      // NOTE: to maintain a 5 day minimum from submission to action at
      // HMRC, we advance the date up to the 5th past the 5th, to the 5th
      // of next month.
      if (submissionDay > 5)
        submissionMonth++;

      // handle december->january rollover...
      if (submissionMonth > 12)
      {
        submissionMonth = 1;
        submissionYear++;
      }
      submissionDay = 5;

      return new DateTime(submissionYear, submissionMonth, submissionDay);
    }

    private static IRheaderSender CreateSender(SubmissionCredentials credentials)
    {
      // This is a direct cast, so a Sender object of another type throws InvalidCastException
      // instead of returning null.
      return (IRheaderSender)credentials.Sender;
    }

    private static IRheaderAgent CreateAgent(SubmissionCredentials credentials)
    {
      // Non-agent submissions get a null Agent, which leaves the agent block out of the serialized
      // header.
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


    private static mov_PAYEInternationalAddressStructure CreateAgentAddress(SubmissionCredentials credentials)
    {
      if (credentials.AgentAddress == null) return null;
      // Returns null when no agent address was given; otherwise AddressBuilder formats the
      // country, postcode and lines.
      return new mov_PAYEInternationalAddressStructure {Country = AddressBuilder.Country(credentials.AgentAddress.Country), PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode), Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)};
    }

    private static mov_PAYEcontactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
    {
      // The agent forename goes through NameBuilder.ForeNames, while the surname is assigned as
      // given.
      return new mov_PAYEcontactDetailsStructure
               {
                 Name = new mov_PAYENameStructure
                          {
                            Fore = NameBuilder.ForeNames(credentials.AgentContactForename), 
                            Sur = credentials.AgentContactSurname
                          }
               };
    }

    private static IRheaderKey[] CreateKeys(EmployerData employerData)
    {
      return new[]
               {
                 new IRheaderKey {Type = "TaxOfficeNumber", Value = employerData.TaxDistrict}, 
                 new IRheaderKey {Type = "TaxOfficeReference", Value = employerData.TaxReference}, 
               };
    }

    private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
    {
      var result = new IRheaderPrincipal();
      result.Contact = new mov_PAYEcontactDetailsStructure();
      var principalName = new mov_PAYENameStructure();
      principalName.Ttl = NameBuilder.Title(credentials.Title);
      principalName.Fore = NameBuilder.ForeNames(credentials.Forenames);
      principalName.Sur = NameBuilder.Surname(credentials.Surname);

      // Email and Telephone arrays are created only for non-null values, so absent details produce
      // no empty entries.
      if (credentials.Email != null)
      {
        result.Contact.Email = new[]
                          {
                            new mov_PAYEcontactDetailsStructureEmail
                            {
                              Preferred = mov_YesNoType.Yes, PreferredSpecified = true,
                              Type = mov_WorkHomeType.W, TypeSpecified = true,
                              Value = credentials.Email
                            }
                          };
      }

      string phoneNumber = credentials.Telephone;
      // A number counts as mobile only when it starts with 07. A number beginning 07700 sets
      // Mobile to Yes, while one beginning 01632 leaves MobileSpecified false, so no Mobile
      // element is written.
      bool isMobile = (phoneNumber != null) && phoneNumber.StartsWith("07");
      if (phoneNumber != null)
      {
        result.Contact.Telephone = new[]
                              {
                                new mov_PAYEcontactDetailsStructureTelephone
                                  {
                                    // With PreferredSpecified false, the Preferred value set here
                                    // is not serialized.
                                    Preferred = mov_YesNoType.No,
                                    PreferredSpecified = false,
                                    Type = mov_WorkHomeType.W,
                                    TypeSpecified = true,
                                    Number = phoneNumber,
                                    MobileSpecified = isMobile,
                                    Mobile = isMobile ? mov_YesNoType.Yes : mov_YesNoType.No
                                  }
                              };
      }

      result.Contact.Name = principalName;

      return result;
    }
  }
}
