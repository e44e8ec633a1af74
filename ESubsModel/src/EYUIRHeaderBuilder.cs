/*
 * Builds the submission envelope header from employer data, the submission date and the
 * submitter's credentials. Build fills only the IRheader, fixes the currency to GBP, and hands
 * each part to a helper: employer keys, period end, principal contact, an optional agent block and
 * the sender. Optional parts come back null or are left unset when their source data is null. As a
 * result, the agent, its contact and address, and the principal's email and telephone can each be
 * absent from the header.
 */
using System;
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model {
    public class EYUIRHeaderBuilder {
        public IRenvelope Build(
            DateTime submitDate, 
            EmployerData employerData,
            SubmissionCredentials credentials) 
        {
            IRenvelope output = new IRenvelope();
            
            IRheader header = new IRheader() 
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

            output.IRheader = header;

            return output;
        }

        /// <summary>
        /// Produces exactly two keys in a fixed order: the tax office number taken from
        /// TaxDistrict, then the tax office reference taken from TaxReference.
        /// </summary>
        private static IRheaderKey[] CreateKeys(EmployerData employerData) {
            return new[]
            { 
                new IRheaderKey()
                {
                    Type = "TaxOfficeNumber",
                    Value = employerData.TaxDistrict
                },
                new IRheaderKey()
                {
                    Type = "TaxOfficeReference",
                    Value = employerData.TaxReference
                }
            };
        }
        
        /// <summary>
        /// The period end is worked out from the submit date alone, through DateCalculator, and not
        /// from any date in the employer data.
        /// </summary>
        private DateTime CalculatePeriodEnd(DateTime submitDate) 
        {
            return DateCalculator.YearEndDateForDate(submitDate);
        }

        /// <summary>
        /// A single work email marked as preferred, built only when CreatePrincipal has found a
        /// non-null Email.
        /// </summary>
        private static EarlierYearUpdate_ContactDetailsStructureEmail[] CreateEmailContact(SubmissionCredentials credentials)
        {
            return new[]
            {
                new EarlierYearUpdate_ContactDetailsStructureEmail()
                {
                    Preferred = EarlierYearUpdate_YesNoType.Y,
                    PreferredSpecified = true,
                    Type = EarlierYearUpdate_WorkHomeType.W,
                    TypeSpecified = true,
                    Value = credentials.Email
                }
            };
        }

        
        /// <summary>
        /// Returns null for a null number, so CreatePrincipal leaves Telephone unset. A number
        /// starting "07" is flagged as a mobile, and any other form, such as one starting "+447",
        /// leaves MobileSpecified false so its N is not emitted. Preferred is never emitted because
        /// PreferredSpecified is false.
        /// </summary>
        private static EarlierYearUpdate_TelephoneStructure[] CreateTelephoneContact(SubmissionCredentials credentials)
        {
            var tel = credentials.Telephone;
            var isMobile = (tel != null) && tel.StartsWith("07");
            if(tel == null)
            {
                return null;
            }
            return new[] 
            {
                new EarlierYearUpdate_TelephoneStructure() 
                {
                    Preferred = EarlierYearUpdate_YesNoType.N,
                    PreferredSpecified = false,
                    Type = EarlierYearUpdate_WorkHomeType.W,
                    TypeSpecified = true,
                    Number = tel,
                    MobileSpecified = isMobile,
                    Mobile = isMobile ? EarlierYearUpdate_YesNoType.Y : EarlierYearUpdate_YesNoType.N
                }
            };
        } 
        
        private static EarlierYearUpdate_ContactDetailsStructureName CreateName(SubmissionCredentials credentials)
        {
            EarlierYearUpdate_ContactDetailsStructureName name = new EarlierYearUpdate_ContactDetailsStructureName()
            {
                Ttl = NameBuilder.Title(credentials.Title),
                Fore = NameBuilder.ForeNames(credentials.Forenames),
                Sur = NameBuilder.Surname(credentials.Surname)
            };
            return name;
        }
        
        /// <summary>
        /// The name is always filled in, while email and telephone are attached only when their
        /// credential values are non-null.
        /// </summary>
        private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials) 
        {
            IRheaderPrincipal principal = new IRheaderPrincipal();
            
            principal.Contact = new EarlierYearUpdate_ContactDetailsStructure
            {
                Name = CreateName(credentials)
            };

            if (credentials.Email != null) {
                principal.Contact.Email = CreateEmailContact(credentials);
            }

            var tel = CreateTelephoneContact(credentials);
            if (tel != null) {
                principal.Contact.Telephone = tel;
            }
            
            return principal;
        }

        /// <summary>
        /// Returns null for a non-agent submission. Otherwise it uses the fixed AgentID "Agent",
        /// and the contact or address may each still be null.
        /// </summary>
        private IRheaderAgent CreateAgent(SubmissionCredentials credentials) 
        {
            if (!credentials.AgentSubmission)
            {
                return null;
            }

            var agent = new IRheaderAgent()
            {
                AgentID = "Agent",
                Company = credentials.AgentName,
                Contact = CreateAgentContactDetails(credentials),
                Address = CreateAgentAddress(credentials)
            };
            
            return agent;

        }

        private static IRheaderAgentAddress CreateAgentAddress(SubmissionCredentials credentials)
        {
            // With no agent address, the address is left out of the agent block.
            if (credentials.AgentAddress == null) {
                return null;
            }

            return new IRheaderAgentAddress() {
                Country = AddressBuilder.Country(credentials.AgentAddress.Country),
                PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                Line = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
            };                            
        }

        private static EarlierYearUpdate_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Contact details are dropped only when both names are null, so a single name is
            // enough to produce a contact.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null)
            {
                return null;
            }

            return new EarlierYearUpdate_ContactDetailsStructure() 
            {
                Name = new EarlierYearUpdate_ContactDetailsStructureName() {
                    Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                    Sur = NameBuilder.Surname(credentials.AgentContactSurname)
                }
            };
        }

        /// <summary>
        /// The explicit cast does no mapping, so credentials.Sender must hold a value that converts
        /// to IRheaderSender.
        /// </summary>
        private IRheaderSender CreateSender(SubmissionCredentials credentials) {
            return (IRheaderSender)credentials.Sender;
        }

    }
}
