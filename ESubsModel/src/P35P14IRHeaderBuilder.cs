/*
 * Builds an IRenvelope holding only a header for P35/P14 end-of-year submissions. Build is the
 * only entry point: each private Create helper turns one piece of the employer data or credentials
 * into its header part, and Build puts them together. The keys come from the employer's tax
 * district and reference. The period end is derived from the submission date, and contact, agent
 * and sender details come from the credentials. Currency is fixed to GBP, IRmark is left null, and
 * no state is kept between calls, so one instance can build many headers.
 */
using System;
using P35P14;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P35P14IRHeaderBuilder
    {
        public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            var irEnvelope = new IRenvelope();
            var irHeader = new IRheader();
            irHeader.Keys = CreateKeys(employerData);
            irHeader.PeriodEnd = CalculatePeriodEnd(submitDate);
            irHeader.Principal = CreatePrincipal(credentials);
            irHeader.Agent = CreateAgent(credentials);
            irHeader.DefaultCurrency = IRheaderDefaultCurrency.GBP;
            irHeader.DefaultCurrencySpecified = true;
            // IRmark is explicitly cleared here, so any value for it has to be set after Build
            // returns.
            irHeader.IRmark = null;
            irHeader.Sender = CreateSender(credentials);
            irEnvelope.IRheader = irHeader;
            return irEnvelope;
        }

        private IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            // A direct cast, not "as": a non-null Sender that is not an IRheaderSender throws
            // InvalidCastException, and a null Sender gives a header with no Sender.
            return (IRheaderSender)credentials.Sender;
        }

        private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // Non-agent submissions get a null Agent, so the header carries no agent element;
            // AgentID is always the literal "Agent".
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

        private static InternationalAddressStructure CreateAgentAddress(SubmissionCredentials credentials)
        {
            // With no agent address the Agent is still built, just without an Address.
            if (credentials.AgentAddress == null)
            {
                return null;
            }
            return new InternationalAddressStructure
            {
                Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
            };
        }

        private static ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Contact details are dropped only when both names are null; if just one is given the
            // other is still handed to NameBuilder.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null)
            {
                return null;
            }
            return new ContactDetailsStructure
            {
                Name = new NameStructure
                {
                    Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                    Sur = NameBuilder.Surname(credentials.AgentContactSurname)
                }
            };
        }

        private static DateTime CalculatePeriodEnd(DateTime submissionDate)
        {
            // The period end is whatever year-end date DateCalculator returns for the submission
            // date; nothing else is used.
            return DateCalculator.YearEndDateForDate(submissionDate);
        }

        private static IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            // Exactly two keys, always in this order: tax office number, then tax office
            // reference.
            return new[]
                       {
                          new IRheaderKey { Type = "TaxOfficeNumber", Value = employerData.TaxDistrict },
                          new IRheaderKey { Type = "TaxOfficeReference", Value = employerData.TaxReference }
                       };
        }

        private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            // Contact is created up front so the optional Email and Telephone arrays below can be
            // set straight onto it, and it always exists even when both are absent.
            var principal = new IRheaderPrincipal { Contact = new ContactDetailsStructure() };
            var name = new NameStructure
                           {
                               Ttl = NameBuilder.Title(credentials.Title),
                               Fore = NameBuilder.ForeNames(credentials.Forenames),
                               Sur = NameBuilder.Surname(credentials.Surname)
                           };

            // Only a null email is skipped; an empty string still produces an email entry.
            if (credentials.Email != null)
            {
                principal.Contact.Email = new[] 
                    { 
                        new EmailStructure
                            {
                                // Each optional enum value is paired with its Specified flag set
                                // to true, because XmlSerializer leaves out an optional value-type
                                // element whose Specified flag is false.
                                Preferred = YesNoType.Item1,
                                PreferredSpecified = true,
                                Type = WorkHomeType.Item1,
                                TypeSpecified = true,
                                Value = credentials.Email
                            }
                    };
            }

            string phoneNumber = credentials.Telephone;
            // A number counts as mobile only by its prefix: "07123456789" gives true,
            // "01234567890" gives false, and null gives false without calling StartsWith.
            bool isMobile = phoneNumber != null && phoneNumber.StartsWith("07");

            if (phoneNumber != null)
            {
              principal.Contact.Telephone = new[]
                    {
                        new TelephoneStructure
                            {
                                // PreferredSpecified is false, so Preferred is set but not
                                // serialized. MobileSpecified follows isMobile, so the Mobile flag
                                // is written only for "07" numbers.
                                Preferred = YesNoType.Item0,
                                PreferredSpecified = false,
                                Type = WorkHomeType.Item1,
                                TypeSpecified = true,
                                Number = phoneNumber,
                                MobileSpecified = isMobile,
                                Mobile = isMobile ? YesNoType.Item1 : YesNoType.Item0
                            }
                    };
            }

            // The principal's name is always attached, even when neither email nor telephone was
            // supplied.
            principal.Contact.Name = name;
            return principal;
        }
    }
}
