/*
 * Assembles the header of a MOV envelope from an employer, the submission credentials and a submit
 * date. Build creates the envelope and header, then fills each part through small helpers: two tax
 * office keys, the period end, the principal contact, an optional agent, GBP as currency, a
 * generic IRmark and the sender. Optional parts come out null when their source data is missing,
 * so the agent, its address and its contact may each be absent. The helpers read only their
 * arguments and keep no state, so one instance can build any number of envelopes.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class MOVIRHeaderBuilder
    {
        public MOV.IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            var envelope = new MOV.IRenvelope();
            var header = new MOV.IRheader();

            header.Keys = CreateKeys(employerData);
            // The period end is the year end that DateCalculator returns for the submit date, not
            // the submit date itself.
            header.PeriodEnd = CalculatePeriodEnd(submitDate);
            header.Principal = CreatePrincipal(credentials);
            header.Agent = CreateAgent(credentials);
            header.DefaultCurrency = MOV.IRheaderDefaultCurrency.GBP;
            header.DefaultCurrencySpecified = true;
            header.IRmark = new MOV.IRheaderIRmark {Type= MOV.IRheaderIRmarkType.generic, Value=""};
            header.Sender = CreateSender(credentials);

            envelope.IRheader = header;
            
            return envelope;
        }

        /// <summary>
        /// The sender object held on the credentials is cast directly; a value of another type
        /// throws InvalidCastException, while null gives a null sender.
        /// </summary>
        private MOV.IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            return (MOV.IRheaderSender)credentials.Sender;
        }

        private MOV.IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // An agent block exists only for agent submissions; its AgentID is the fixed text
            // "Agent" and its company is the agent name.
            if(credentials.AgentSubmission)
            {
                return new MOV.IRheaderAgent
                           {
                               AgentID = "Agent",
                               Company = credentials.AgentName,
                               Contact = CreateAgentContactDetails(credentials),
                               Address = CreateAgentAddress(credentials)
                           };
            }
            return null;
        }

        private static MOV.mov_PAYEInternationalAddressStructure CreateAgentAddress(SubmissionCredentials credentials)
        {
            // With no agent address the Address is null rather than an empty structure.
            if (credentials.AgentAddress == null)
            {
                return null;
            }
            return new MOV.mov_PAYEInternationalAddressStructure
            {
                Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false),
            };
        }

        private static MOV.mov_PAYEcontactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Contact details are left out only when both forename and surname are null; either
            // one is enough to build a name, with the other passed to NameBuilder as null.
            if (credentials.AgentContactForename == null && 
                credentials.AgentContactSurname == null)
            {
                return null;
            }

            return new MOV.mov_PAYEcontactDetailsStructure
                       {
                           Name = new MOV.mov_PAYENameStructure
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

        private static MOV.IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            // Always exactly two keys in this order, taken from the employer's tax district and
            // tax reference.
            return new[]
                       {
                           new MOV.IRheaderKey {Type = "TaxOfficeNumber", Value = employerData.TaxDistrict},
                           new MOV.IRheaderKey {Type = "TaxOfficeReference", Value = employerData.TaxReference}
                       };
        }

        private static MOV.IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            var principal = new MOV.IRheaderPrincipal();
            // Contact is always created, so the principal carries a name even when neither email
            // nor telephone is given.
            principal.Contact = new MOV.mov_PAYEcontactDetailsStructure();

            var name = new MOV.mov_PAYENameStructure();
            name.Ttl = NameBuilder.Title(credentials.Title);
            name.Fore = NameBuilder.ForeNames(credentials.Forenames);
            name.Sur = NameBuilder.Surname(credentials.Surname);

            // An email, when given, becomes the only email entry, marked as the preferred work
            // address.
            if (credentials.Email != null)
            {
                principal.Contact.Email = new[]
                                          {
                                              new MOV.mov_PAYEcontactDetailsStructureEmail
                                              {
                                                 Preferred = MOV.mov_YesNoType.yes,
                                                 PreferredSpecified = true,
                                                 Type = MOV.mov_WorkHomeType.work,
                                                 TypeSpecified = true,
                                                 Value = credentials.Email
                                              }
                                          };
            }
            if (credentials.Telephone != null)
            {
                // A number starting with "07" is flagged as mobile and MobileSpecified is set; for
                // any other number the mobile flag stays unspecified. The preferred flag is set to
                // no but marked unspecified.
                bool isMobile = credentials.Telephone.StartsWith("07");
                principal.Contact.Telephone = new[]
                                              {
                                                  new MOV.mov_PAYEcontactDetailsStructureTelephone
                                                      {
                                                          Preferred = MOV.mov_YesNoType.no,
                                                          PreferredSpecified = false,
                                                          Type = MOV.mov_WorkHomeType.work,
                                                          TypeSpecified = true,
                                                          Number = credentials.Telephone,
                                                          MobileSpecified = isMobile,
                                                          Mobile = isMobile ? MOV.mov_YesNoType.yes : MOV.mov_YesNoType.no
                                                      }
                                              };   
            }

            principal.Contact.Name = name;
            
            return principal;
        }
    }
}
