/*
 * Builds the IR envelope header for an NVR submission from the employer's tax office keys, the
 * submission date and the sender's credentials; only the header is filled here. Build fills each
 * part of the header through a private helper and attaches it to a new envelope. Agent details
 * appear only for agent submissions. Optional contact parts such as email, telephone, agent
 * contact and agent address are left null when their source values are null.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class NVRIRHeaderBuilder
    {
        public NVR.IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            var envelope = new NVR.IRenvelope();

            var header = new NVR.IRheader();
            header.Keys = CreateKeys(employerData);
            // PeriodEnd comes from DateCalculator.YearEndDateForDate for the submission date, the
            // same helper the EAS leaving-date check uses.
            header.PeriodEnd = CalculatePeriodEnd(submitDate);
            header.Principal = CreatePrincipal(credentials);
            header.Agent = CreateAgent(credentials);
            // Currency is fixed to GBP, and DefaultCurrencySpecified is set so the value is
            // serialized.
            header.DefaultCurrency = NVR.IRheaderDefaultCurrency.GBP;
            header.DefaultCurrencySpecified = true;
            header.IRmark = new NVR.IRheaderIRmark { Type = NVR.IRheaderIRmarkType.generic, Value = string.Empty };
            header.Sender = CreateSender(credentials);

            envelope.IRheader = header;
            return envelope;
        }

        private NVR.IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            // The sender is converted with an explicit cast from the credentials' value, with no
            // mapping table in between.
            return (NVR.IRheaderSender) credentials.Sender;
        }

        private NVR.IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // No agent section is produced unless the submission is flagged as an agent
            // submission. The agent ID is the literal "Agent" and the company is the agent's name.
            if(credentials.AgentSubmission)
            {
                return new NVR.IRheaderAgent
                       {
                           AgentID = "Agent",
                           Company = credentials.AgentName,
                           Contact = CreateAgentContactDetails(credentials),
                           Address = CreateAgentAddress(credentials)
                       };
            }
            return null;
        }

        private static NVR.IRheaderAgentAddress CreateAgentAddress(SubmissionCredentials credentials)
        {
            if (credentials.AgentAddress == null)
            {
                return null;
            }

            return new NVR.IRheaderAgentAddress
                   {
                       Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                       PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                       Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
                   };
        }

        private static NVR.NINOverificationRequest_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // A contact is built when either name part is present; it is omitted only when both
            // forename and surname are null.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null)
            {
                return null;
            }
            return new NVR.NINOverificationRequest_ContactDetailsStructure
                   {
                       Name = new NVR.NINOverificationRequest_ContactDetailsStructureName
                              {
                                  Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                                  Sur = NameBuilder.Surname(credentials.AgentContactSurname),
                              }
                   };
        }

        private static DateTime CalculatePeriodEnd(DateTime submissionDate)
        {
            return DateCalculator.YearEndDateForDate(submissionDate);
        }

        private static NVR.IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            // Two keys are always sent, tax office number first and tax office reference second,
            // taken straight from the employer's district and reference.
            return new[]
                   {
                       new NVR.IRheaderKey
                       {
                           Type = "TaxOfficeNumber",
                           Value = employerData.TaxDistrict
                       },
                       new NVR.IRheaderKey
                       {
                           Type = "TaxOfficeReference",
                           Value = employerData.TaxReference
                       }
                   };
        }

        private static NVR.IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            var result = new NVR.IRheaderPrincipal();

            // The contact object is always created, so the principal carries a contact even when
            // email and telephone are null; the name is attached last.
            result.Contact = new NVR.NINOverificationRequest_ContactDetailsStructure();

            var names = new NVR.NINOverificationRequest_ContactDetailsStructureName();
            names.Ttl = NameBuilder.Title(credentials.Title);
            names.Fore = NameBuilder.ForeNames(credentials.Forenames);
            names.Sur = NameBuilder.Surname(credentials.Surname);

            if(credentials.Email != null)
            {
                result.Contact.Email = new[]
                                       {
                                           new NVR.NINOverificationRequest_ContactDetailsStructureEmail
                                           {
                                               // An email entry is added only when an email is
                                               // supplied, and it is marked as preferred and as a
                                               // work address.
                                               Preferred = NVR.NINOverificationRequest_YesNoType.Yes,
                                               PreferredSpecified = true,
                                               Type = NVR.NINOverificationRequest_WorkHomeType.W,
                                               TypeSpecified = true,
                                               Value = credentials.Email
                                           }
                                       };
            }

            var telephone = credentials.Telephone;
            // A number starting with "07" is treated as mobile. Example: "07..." sets
            // MobileSpecified and Mobile to Yes, while "01..." leaves MobileSpecified false, so no
            // Mobile value is emitted.
            var mobile = telephone != null ? telephone.StartsWith("07") : false;
            if(telephone != null)
            {
                result.Contact.Telephone = new[]
                                           {
                                               new NVR.NINOverificationRequest_TelephoneStructure
                                               {
                                                   // PreferredSpecified is false, so the No preference
                                                   // is not emitted for the telephone, unlike the email
                                                   // entry, which is marked preferred.
                                                   Preferred = NVR.NINOverificationRequest_YesNoType.No,
                                                   PreferredSpecified = false,
                                                   Type = NVR.NINOverificationRequest_WorkHomeType.W,
                                                   TypeSpecified = true,
                                                   Number = telephone,
                                                   MobileSpecified = mobile,
                                                   Mobile = mobile ? NVR.NINOverificationRequest_YesNoType.Yes : NVR.NINOverificationRequest_YesNoType.No,
                                               }
                                           };
            }


            result.Contact.Name = names;
            return result;
        }
    }
}
