/*
 * Builds the IRheader of an EXB envelope from employer data and submission credentials. The header
 * holds the tax office keys, a period end derived from the submission date, the principal contact,
 * an agent block only for agent submissions, GBP as the default currency, and the sender. Each
 * part comes from a private helper, and the helpers share no state. Only the header is filled; the
 * caller adds the body to the returned envelope.
 */
using System;
using ESubs.Model.Interfaces;
using EXB;


namespace ESubs.Model
{
    public class EXBIRHeaderBuilder
    {
        public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            var result = new IRenvelope();
            var header = new IRheader();

            header.Keys = CreateKeys(employerData);
            // The period end is the year-end date that DateCalculator derives from the submission
            // date.
            header.PeriodEnd = CalculatePeriodEnd(submitDate);
            header.Principal = CreatePrincipal(credentials);
            header.Agent = CreateAgent(credentials);
            header.DefaultCurrency = IRheaderDefaultCurrency.GBP;
            // The enum field has no unset state of its own, so the Specified flag is what marks
            // the currency as present.
            header.DefaultCurrencySpecified = true;
            header.Sender = CreateSender(credentials);            

            result.IRheader = header;

            return result;
        }

        private static IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            // This is a direct cast. A Sender of another type throws InvalidCastException, and a
            // null Sender gives a null header sender.
            return (IRheaderSender)credentials.Sender;
        }

        private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // Non-agent submissions leave Agent null, so no agent block is produced.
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
            // With no agent address there is no Address element. Lines are passed with the flag
            // false, unlike the employee address built in EXBFormBuilder.
            if (credentials.AgentAddress == null) return null;

            return new InternationalAddressStructure
            {
                Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
            };
        }

        private static ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Contact details are dropped only when both names are null. If just one is present,
            // the other still goes to NameBuilder as null.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null) return null;
            return new ContactDetailsStructure
            {
                Name = new NameStructure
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

        private static IRheaderKey[] CreateKeys(EmployerData employerData)
        {            
            return new[] 
            {
                new IRheaderKey
                {
                    Type = "TaxOfficeNumber",
                    Value = employerData.TaxDistrict
                },
                new IRheaderKey
                {
                    Type = "TaxOfficeReference",
                    Value = employerData.TaxReference
                },
            };
        }

        /// <summary>
        /// The name is always set. Email and telephone entries are added only when their credential
        /// values are non-null.
        /// </summary>
        private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            var result = new IRheaderPrincipal();

            result.Contact = new ContactDetailsStructure();
            var name = new NameStructure();
            name.Ttl = NameBuilder.Title(credentials.Title);
            name.Fore = NameBuilder.ForeNames(credentials.Forenames);
            name.Sur = NameBuilder.Surname(credentials.Surname);

            if(credentials.Email != null)
            {
                result.Contact.Email = new EmailStructure[] 
                {
                    new EmailStructure
                    {
                            // This is a single email entry, marked as the preferred work address.
                            Preferred = YesNoType.Yes,
                            PreferredSpecified = true,
                            Type = WorkHomeType.Work,
                            TypeSpecified = true,
                            Value = credentials.Email,
                    }                
                };
            }

            var telephone = credentials.Telephone;
            // Only a number starting with 07 counts as mobile. Such a number gets Mobile Yes with
            // MobileSpecified true; one starting 01 gets MobileSpecified false, so Mobile is left
            // unset.
            var isMobile = telephone != null && telephone.StartsWith("07");
            if (telephone != null)
            {
                result.Contact.Telephone = new TelephoneStructure[] 
                {
                    new TelephoneStructure
                    {
                            // With PreferredSpecified false, the Preferred value is not marked as
                            // present. The email entry is the only one flagged as preferred.
                            Preferred = YesNoType.No,
                            PreferredSpecified = false,
                            Type = WorkHomeType.Work,
                            TypeSpecified = true,
                            Number = telephone,
                            MobileSpecified = isMobile,
                            Mobile = isMobile ? YesNoType.Yes : YesNoType.No
                    }
                };
            }

            result.Contact.Name = name;
            return result;
        }
    }
}
