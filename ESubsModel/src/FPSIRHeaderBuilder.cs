/*
 * Assembles the IRheader of an IRenvelope for a submission, using the submit date, the employer's
 * tax office number and reference, and the submitter's credentials. Build delegates each header
 * part to a private helper. The helpers share no state and read nothing but their arguments, so
 * they can run in any order and the builder can be reused. The principal is always filled in. The
 * agent section and its contact and address appear only when the credentials supply them, and GBP
 * is always the default currency.
 */
using System;
using ESubs.Model.Interfaces;
using FPS;
using FullPaymentSubmission_ContactDetailsStructure = FPS.FullPaymentSubmission_ContactDetailsStructure;

namespace ESubs.Model
{
    public class FPSIRHeaderBuilder
    {
        /// <summary>
        /// Creates a new envelope on every call and assigns only its IRheader. Other envelope
        /// members are left as the IRenvelope constructor sets them.
        /// </summary>
        public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            IRenvelope envelope = new IRenvelope();
            // DefaultCurrency and DefaultCurrencySpecified are set together. Under the
            // XmlSerializer Specified convention these types use, the flag being true is what gets
            // GBP written out.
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
            // Casts the Sender held on the credentials to IRheaderSender. That object must already
            // be of this type.
            return (IRheaderSender)credentials.Sender;
        }

        private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // Without AgentSubmission no agent block is produced. With it, the agent always has
            // AgentID "Agent" and the credentials' AgentName, while its contact and address can
            // still be null.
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
            // A null AgentAddress yields no address. Otherwise the country, postcode and lines
            // each come from AddressBuilder.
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

        private static FullPaymentSubmission_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // Returns null only when forename and surname are both null. A single missing name is
            // still passed to NameBuilder as null.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null)
            {
                return null;
            }

            return new FullPaymentSubmission_ContactDetailsStructure
            {
                Name = new FullPaymentSubmission_ContactDetailsStructureName
                {
                    Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                    Sur = NameBuilder.Surname(credentials.AgentContactSurname)
                }
            };
        }

        private static DateTime CalculatePeriodEnd(DateTime submissionDate)
        {
            // The period end is the result of DateCalculator.YearEndDateForDate for the submission
            // date, so it generally differs from the submission date.
            return DateCalculator.YearEndDateForDate(submissionDate);
        }

        private static IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            // Exactly two keys, always in this order: TaxOfficeNumber taken from TaxDistrict, then
            // TaxOfficeReference taken from TaxReference.
            return new[]
            {
                new IRheaderKey { Type = "TaxOfficeNumber", Value = employerData.TaxDistrict },
                new IRheaderKey { Type = "TaxOfficeReference", Value = employerData.TaxReference }
            };
        }

        private static IRheaderPrincipal CreatePrincipal(SubmissionCredentials credentials)
        {
            IRheaderPrincipal principal = new IRheaderPrincipal();
            // The contact is created before the optional email and telephone, which are attached
            // to it. The name, built here, is assigned after both are done.
            principal.Contact = new FullPaymentSubmission_ContactDetailsStructure();
            FullPaymentSubmission_ContactDetailsStructureName contact = new FullPaymentSubmission_ContactDetailsStructureName();
            contact.Ttl = NameBuilder.Title(credentials.Title);
            contact.Fore = NameBuilder.ForeNames(credentials.Forenames);
            contact.Sur = NameBuilder.Surname(credentials.Surname);
            if (credentials.Email != null)
            {
                principal.Contact.Email = new[]
                {
                    new FullPaymentSubmission_ContactDetailsStructureEmail()
                    {
                        // The single email entry is the preferred, home address. Both Specified
                        // flags are true so Preferred and Type are written.
                        Preferred = FullPaymentSubmission_YesNoType.Yes,
                        PreferredSpecified = true,
                        Type = FullPaymentSubmission_WorkHomeType.home,
                        TypeSpecified = true,
                        Value = credentials.Email
                    }
                };
            }
            if (credentials.Telephone != null)
            {
                // Numbers beginning "07" are treated as mobile. "07700900123" yields
                // MobileSpecified true and Mobile Yes, while "02079460000" yields MobileSpecified
                // false, so no Mobile value is written.
                bool isMobile = credentials.Telephone != null && credentials.Telephone.StartsWith("07");
                principal.Contact.Telephone = new[]
                {
                    new FullPaymentSubmission_TelephoneStructure
                    {
                        // PreferredSpecified is false, so the Item0 Preferred value is not written
                        // for this number.
                        Preferred = FullPaymentSubmission_YesNoType.Item0,
                        PreferredSpecified = false,
                        Type = FullPaymentSubmission_WorkHomeType.home,
                        TypeSpecified = true,
                        Number = credentials.Telephone,
                        MobileSpecified = isMobile,
                        Mobile = isMobile ? FullPaymentSubmission_YesNoType.Yes : FullPaymentSubmission_YesNoType.Item0
                    }
                };
            }
            // The name is always attached, even when the title, forenames and surname given to
            // NameBuilder were null.
            principal.Contact.Name = contact;
            return principal;
        }
    }
}
