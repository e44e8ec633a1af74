/*
 * Builds the IR envelope header for a CIS return. It supplies the employer keys, a period end
 * derived from the submission date, principal contact details, optional agent details, GBP as the
 * currency and an empty IRmark placeholder. The placeholder is filled later by
 * CISReturnFormBuilder once validation has passed.
 */
using System;
using ESubs.Model.CISReturn;
using ESubs.Model.Interfaces;
using mov_PAYEInternationalAddressStructure = ESubs.Model.CISReturn.mov_PAYEInternationalAddressStructure;

namespace ESubs.Model
{
    /// <summary>
    /// Builds the IR Envelope content for a CISReturn
    /// </summary>
    public class CISReturnIRHeaderBuilder
    {
        /// <summary>
        /// Build a CISReturn form IR Envelope
        /// </summary>
        /// <param name="submitDate"></param>
        /// <param name="employerData"></param>
        /// <param name="credentials"></param>
        /// <returns></returns>
        public IRenvelope BuildCommonData(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            var result = new IRenvelope();

            var irHeader = new IRheader
                {
                    Keys            = CreateKeys(employerData),
                    PeriodEnd       = CalculateMonthEndDate(submitDate),
                    Principal       = CreatePrincipal(credentials),
                    Agent           = CreateAgent(credentials),
                    DefaultCurrency = IRheaderDefaultCurrency.GBP,
                    DefaultCurrencySpecified = true,
                    IRmark = new IRheaderIRmark
                                 {
                                     Type  = IRheaderIRmarkType.generic,
                                     Value = "" // A place holder for the IR Mark during the generation process.
                                 },
                    Sender          = CreateSender(credentials)
                };
            result.IRheader = irHeader;
            return result;
        }

        /// <summary>
        /// Returns the 5th of the month for days 1 to 5, and otherwise the 5th of the following
        /// month, with a year roll-over after month 12. For example, day 3 of month 3 gives the 5th
        /// of month 3, day 6 of month 3 gives the 5th of month 4, and day 20 of month 12 gives the
        /// 5th of month 1 in the next year. Any time of day is dropped.
        /// </summary>
        public static DateTime CalculateMonthEndDate(DateTime submissionDate)
        {
            int day = submissionDate.Day;
            int month = submissionDate.Month;
            int year = submissionDate.Year;
            // if day is > 5 then its after 5th meaning the "month end" becomes the next 5th
            if (day > 5)
            {
                month++;
            }
            if (month > 12)
            {
                month = 1;
                year++;
            }
            day = 5;
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// The explicit cast throws if credentials.Sender holds some other type.
        /// </summary>
        private IRheaderSender CreateSender(SubmissionCredentials credentials)
        {
            return (IRheaderSender)credentials.Sender;
        }

        private static IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // The agent block is only produced for agent submissions, with AgentID fixed to
            // "Agent"; otherwise the header has no agent.
            if(credentials.AgentSubmission)
            {
                return new IRheaderAgent
                    {
                        AgentID = "Agent",
                        Company = credentials.AgentName,
                        Contact = CreateAgentContactDetails(credentials),
                        Address = CreateAgentAddress(credentials),
                    };
            }
            return null;
        }

        private static mov_PAYEInternationalAddressStructure CreateAgentAddress(SubmissionCredentials credentials)
        {
            if (credentials.AgentAddress == null)
            {
                return null;
            }
            return new mov_PAYEInternationalAddressStructure
                {
                    Country  = AddressBuilder.Country(credentials.AgentAddress.Country),
                    PostCode = AddressBuilder.PostCode(credentials.AgentAddress.PostCode),
                    Line     = AddressBuilder.Lines(credentials.AgentAddress.Lines, false)
                };
        }

        /// <summary>
        /// The agent contact holds only a name, with no email or telephone.
        /// </summary>
        private static mov_PAYEcontactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            return new mov_PAYEcontactDetailsStructure
                {
                    Name = new mov_PAYENameStructure { Fore = NameBuilder.ForeNames(credentials.AgentContactForename), Sur  = NameBuilder.Surname(credentials.AgentContactSurname) },
                };
        }

        private static IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            return new[]
                {
                    new IRheaderKey
                        {
                            Type  = "TaxOfficeNumber",
                            Value = employerData.TaxDistrict
                        },
                    new IRheaderKey
                        {
                            Type  = "TaxOfficeReference",
                            Value = employerData.TaxReference
                        }
                };
        }

        private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            var result = new IRheaderPrincipal {Contact = new mov_PAYEcontactDetailsStructure()};

            var name = new mov_PAYENameStructure
                {
                    Ttl  = NameBuilder.Title(credentials.Title),
                    Fore = NameBuilder.ForeNames(credentials.Forenames),
                    Sur  = NameBuilder.Surname(credentials.Surname)
                };

            // An email, when present, is sent as the single preferred work address.
            if(credentials.Email != null)
            {
                result.Contact.Email = new[]
                    {
                        new mov_PAYEcontactDetailsStructureEmail
                            {
                                Preferred = mov_YesNoType.Yes,
                                PreferredSpecified = true,
                                Type = mov_WorkHomeType.Work,
                                TypeSpecified = true,
                                Value = credentials.Email
                            }
                    };
            }

            var tel = credentials.Telephone;
            // A number starting "07" is flagged as mobile; an empty string still creates a
            // telephone entry, because only null is excluded.
            var isMobile = tel != null && tel.StartsWith("07");
            if(tel != null)
            {
                result.Contact.Telephone = new[]
                    {
                        new mov_PAYEcontactDetailsStructureTelephone
                            {
                                // PreferredSpecified is false, so the Preferred value is not
                                // written out.
                                Preferred = mov_YesNoType.No,
                                PreferredSpecified = false,
                                Type = mov_WorkHomeType.Work,
                                TypeSpecified = true,
                                Number = tel,
                                MobileSpecified = isMobile,
                                Mobile = isMobile ? mov_YesNoType.Yes : mov_YesNoType.No
                            }
                    };
            }

            // The name is always attached, even if Title, Fore and Sur all come back null.
            result.Contact.Name = name;

            return result;
        }
    }
}
