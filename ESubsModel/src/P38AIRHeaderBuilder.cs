/*
 * Builds the IRheader of a P38A envelope from employer data and submission credentials. It has the
 * same shape as the EXB header builder but uses the P38A types. Build gathers the tax office keys,
 * a period end from the submission date, the principal contact, an optional agent block and the
 * sender. It also sets GBP and leaves IRmark null. The agent address is filled through
 * AddressBuilder.BuildInternationalAddress rather than field by field.
 */
using System;
using ESubs.Model.Interfaces;
using P38A;


namespace ESubs.Model
{
    public class P38AIRHeaderBuilder
    {
        public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            var result = new IRenvelope();
            var header = new IRheader();

            header.Keys = CreateKeys(employerData);
            // The period end is the year-end date that DateCalculator gives for the submission
            // date.
            header.PeriodEnd = CalculatePeriodEnd(submitDate);
            header.Principal = CreatePrincipal(credentials);
            header.Agent = CreateAgent(credentials);
            header.DefaultCurrency = IRheaderDefaultCurrency.GBP;
            header.DefaultCurrencySpecified = true;
            // Build never computes an IRmark; the header leaves it null.
            header.IRmark = null;
            header.Sender = CreateSender(credentials);

            result.IRheader = header;

            return result;
        }

        private IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            // This is a direct cast of the credentials sender. A different runtime type throws
            // InvalidCastException, and null stays null.
            return (IRheaderSender)credentials.Sender;
        }

        private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // Agent details appear only for agent submissions. The address comes from
            // BuildAddress, which goes through AddressBuilder.
            if (credentials.AgentSubmission)
            {
                return new IRheaderAgent
                {
                    AgentID = "Agent",
                    Company = credentials.AgentName,
                    Contact = CreateAgentContactDetails(credentials),
                    Address = BuildAddress(credentials)
                };
            }

            return null;
        }

        private static InternationalAddressStructure CreateAgentAddress(SubmissionCredentials credentials)
        {
            if (credentials.AgentAddress == null) return null;

            return new InternationalAddressStructure
            {
                Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
            };
        }

        /// <summary>
        /// The new structure is passed by ref, so AddressBuilder may fill it or swap it for another
        /// object. The as-cast returns null if the result is not an InternationalAddressStructure.
        /// There is no null check on AgentAddress here, so that case is left to AddressBuilder.
        /// </summary>
        private static InternationalAddressStructure BuildAddress(SubmissionCredentials credentials)
        {
            IInternationalAddressStructure result = new InternationalAddressStructure();
            AddressBuilder.BuildInternationalAddress(ref result, credentials.AgentAddress);
            return result as InternationalAddressStructure;
        }

        private static ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Contact details are omitted only when both the forename and the surname are null.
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
            // This is the same tax office number and reference pair that the GovTalk keys use.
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
        /// The name is always set. Email and telephone entries appear only when their credential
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

            if (credentials.Email != null)
            {
                result.Contact.Email = new EmailStructure[] 
                {
                    new EmailStructure
                    {
                            Preferred = YesNoType.Yes,
                            PreferredSpecified = true,
                            Type = WorkHomeType.Work,
                            TypeSpecified = true,
                            Value = credentials.Email,
                    }                
                };
            }

            var telephone = credentials.Telephone;
            // A telephone number starting with 07 is marked as mobile with MobileSpecified true.
            // Any other number leaves the mobile flag unset.
            var isMobile = telephone != null && telephone.StartsWith("07");
            if (telephone != null)
            {
                result.Contact.Telephone = new TelephoneStructure[] 
                {
                    new TelephoneStructure
                    {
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
