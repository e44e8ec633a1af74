/*
 * Implements IRTIHeaderBuilder_2013 by creating an IRenvelope and setting its IRheader from the
 * submit date, employer data and submission credentials. Build fills each header part through its
 * own private helper. None of the helpers keeps state or touches more than its argument, so calls
 * are independent of each other. The currency is fixed to GBP and a principal contact is always
 * present. The agent, its contact and its address are null whenever the credentials do not provide
 * them.
 */
using ESubs.Model.Interfaces;
using RTI;
using System;

namespace ESubs.Model
{
    public class RTIIRHeaderBuilder_2013 : IRTIHeaderBuilder_2013
    {
        /// <summary>
        /// Returns a fresh envelope per call with only IRheader set. Other envelope members keep
        /// their constructed values.
        /// </summary>
        public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            IRenvelope envelope = new IRenvelope();
            // DefaultCurrencySpecified is set to true alongside DefaultCurrency. These
            // XmlSerializer-style types use that flag to decide whether GBP is written.
            IRheader header = new IRheader
            {
                Keys = CreateKeys(employerData),
                PeriodEnd = CalculatePeriodEnd(submitDate),
                Principal = CreatePrincipal(credentials),
                Agent = CreateAgent(credentials),
                DefaultCurrency = IRheaderDefaultCurrency.GBP,
                DefaultCurrencySpecified = true,
                IRmark = new IRheaderIRmark() { Type = IRheaderIRmarkType.generic, Value = "" },
                Sender = CreateSender(credentials)
            };
            envelope.IRheader = header;
            return envelope;
        }


        private IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            // Takes the Sender from the credentials as is, cast to IRheaderSender. The credentials
            // must already hold a sender of that type.
            return (IRheaderSender)credentials.Sender;
        }

        private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // A non-agent submission has no agent block. An agent submission gets AgentID "Agent"
            // and the AgentName, with contact and address added only when they are available.
            if (!credentials.AgentSubmission)
            {
                return null;
            }

            return new IRheaderAgent
            {
                AgentID = "Agent",
                Company = credentials.AgentName,
                Contact = CreateAgentContactDetails(credentials),
                Address = CreateAgentAddress(credentials)
            };
        }

        private static IRheaderAgentAddress CreateAgentAddress(SubmissionCredentials credentials)
        {
            // No AgentAddress means a null address. Otherwise each part is formatted through
            // AddressBuilder.
            if (credentials.AgentAddress == null)
            {
                return null;
            }

            return new IRheaderAgentAddress
            {
                Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
            };
        }

        private static RTI_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Only both names being null suppresses the contact. If just one name is supplied, the
            // missing one still goes to NameBuilder as null.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null)
            {
                return null;
            }

            return new RTI_ContactDetailsStructure
            {
                Name = new RTI_ContactDetailsStructureName
                {
                    Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                    Sur = NameBuilder.Surname(credentials.AgentContactSurname)
                }
            };
        }

        private static DateTime CalculatePeriodEnd(DateTime submissionDate)
        {
            // Uses the date returned by DateCalculator.YearEndDateForDate for the submission date
            // rather than the submission date itself.
            return DateCalculator.YearEndDateForDate(submissionDate);
        }

        private static IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            // Returns two keys in fixed order: TaxOfficeNumber from TaxDistrict, then
            // TaxOfficeReference from TaxReference.
            return new[]
            {
                new IRheaderKey { Type = "TaxOfficeNumber", Value = employerData.TaxDistrict },
                new IRheaderKey { Type = "TaxOfficeReference", Value = employerData.TaxReference }
            };
        }

        private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            IRheaderPrincipal principal = new IRheaderPrincipal();
            // The contact exists before email and telephone are considered, so they can be
            // attached to it. The name is set at the end.
            principal.Contact = new RTI_ContactDetailsStructure();
            RTI_ContactDetailsStructureName contact = new RTI_ContactDetailsStructureName();
            contact.Ttl = NameBuilder.Title(credentials.Title);
            contact.Fore = NameBuilder.ForeNames(credentials.Forenames);
            contact.Sur = NameBuilder.Surname(credentials.Surname);
            if (credentials.Email != null)
            {
                principal.Contact.Email = new[]
                {
                    new RTI_ContactDetailsStructureEmail()
                    {
                        // The email is flagged preferred and of type home. Each value's Specified
                        // flag is true, so both are written.
                        Preferred = RTI_YesNoType.Yes,
                        PreferredSpecified = true,
                        Type = RTI_WorkHomeType.home,
                        TypeSpecified = true,
                        Value = credentials.Email
                    }
                };
            }
            if (credentials.Telephone != null)
            {
                // Mobile detection is a prefix test. "07700900123" gives MobileSpecified true and
                // Mobile Yes, while "01134960000" gives MobileSpecified false, so no Mobile value
                // is written.
                bool isMobile = credentials.Telephone != null && credentials.Telephone.StartsWith("07");
                principal.Contact.Telephone = new[]
                {
                    new RTI_TelephoneStructure
                    {
                        // With PreferredSpecified false, the Item0 Preferred value is not written
                        // for the telephone.
                        Preferred = RTI_YesNoType.Item0,
                        PreferredSpecified = false,
                        Type = RTI_WorkHomeType.home,
                        TypeSpecified = true,
                        Number = credentials.Telephone,
                        MobileSpecified = isMobile,
                        Mobile = isMobile ? RTI_YesNoType.Yes : RTI_YesNoType.Item0
                    }
                };
            }
            principal.Contact.Name = contact;
            return principal;
        }
    }
}
