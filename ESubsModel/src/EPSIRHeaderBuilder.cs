/*
 * Builds an IRenvelope whose only populated part is its IRheader, made from the submission date,
 * the employer's tax office references and the submitter's credentials. Build calls one private
 * helper for each header part. Each helper reads only its own argument and the class keeps no
 * fields, so the order of the initializer does not matter and calls do not affect each other. The
 * agent block, its contact and its address are optional and come back null when the credentials
 * lack them. The principal and the GBP currency are always set.
 */
using System;
using EPS;
using ESubs.Model.Interfaces;
using EPS_ContactDetailsStructure = EPS.EPS_ContactDetailsStructure;

namespace ESubs.Model
{
    public class EPSIRHeaderBuilder
    {
        /// <summary>
        /// Each call returns a new envelope. Only IRheader is assigned on it, so the other envelope
        /// members keep whatever the IRenvelope constructor gives them.
        /// </summary>
        public IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials)
        {
            IRenvelope envelope = new IRenvelope();
            // DefaultCurrencySpecified is set to true next to DefaultCurrency. These classes
            // follow the XmlSerializer Specified convention, where that flag decides whether the
            // GBP value is written.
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
            // Casts credentials.Sender directly to IRheaderSender. The credentials must already
            // hold a sender of that type.
            return (IRheaderSender)credentials.Sender;
        }

        private IRheaderAgent CreateAgent(SubmissionCredentials credentials)
        {
            // Non-agent submissions get a null agent, so the header carries no agent block. Agent
            // submissions always get the fixed AgentID "Agent", but their contact and address can
            // each still be null.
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
            // A missing agent address gives a null address. Otherwise country, postcode and lines
            // are each passed through AddressBuilder.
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

        private static EPS_ContactDetailsStructure CreateAgentContactDetails(SubmissionCredentials credentials)
        {
            // The contact is left out only when both names are null. If just one name is present,
            // the other is still passed to NameBuilder as null.
            if (credentials.AgentContactForename == null && credentials.AgentContactSurname == null)
            {
                return null;
            }

            return new EPS_ContactDetailsStructure
            {
                Name = new EPS_ContactDetailsStructureName
                {
                    Fore = NameBuilder.ForeNames(credentials.AgentContactForename),
                    Sur = NameBuilder.Surname(credentials.AgentContactSurname)
                }
            };
        }

        private static DateTime CalculatePeriodEnd(DateTime submissionDate)
        {
            // The period end is whatever DateCalculator.YearEndDateForDate returns for the
            // submission date, not the submission date itself.
            return DateCalculator.YearEndDateForDate(submissionDate);
        }

        private static IRheaderKey[] CreateKeys(EmployerData employerData)
        {
            // Always produces two keys in a fixed order: TaxOfficeNumber from TaxDistrict, then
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
            // The contact is created first so the optional email and telephone can be attached to
            // it. The name is assigned only after both are handled.
            principal.Contact = new EPS_ContactDetailsStructure();
            EPS_ContactDetailsStructureName contact = new EPS_ContactDetailsStructureName();
            contact.Ttl = NameBuilder.Title(credentials.Title);
            contact.Fore = NameBuilder.ForeNames(credentials.Forenames);
            contact.Sur = NameBuilder.Surname(credentials.Surname);
            if (credentials.Email != null)
            {
                principal.Contact.Email = new[]
                {
                    new EPS_ContactDetailsStructureEmail()
                    {
                        // The email is marked as the preferred home contact. Both Specified flags
                        // are true, so these values are written.
                        Preferred = EPS_YesNoType.Yes,
                        PreferredSpecified = true,
                        Type = EPS_WorkHomeType.home,
                        TypeSpecified = true,
                        Value = credentials.Email
                    }
                };
            }
            if (credentials.Telephone != null)
            {
                // A number starting with "07" counts as mobile. For example, "07700900123" gives
                // MobileSpecified true and Mobile Yes, while "01632960000" gives MobileSpecified
                // false, so no Mobile value is written.
                bool isMobile = credentials.Telephone != null && credentials.Telephone.StartsWith("07");
                principal.Contact.Telephone = new[]
                {
                    new EPS_TelephoneStructure
                    {
                        // PreferredSpecified is false, so the Item0 preference value is not
                        // written for the telephone.
                        Preferred = EPS_YesNoType.Item0,
                        PreferredSpecified = false,
                        Type = EPS_WorkHomeType.home,
                        TypeSpecified = true,
                        Number = credentials.Telephone,
                        MobileSpecified = isMobile,
                        Mobile = isMobile ? EPS_YesNoType.Yes : EPS_YesNoType.Item0
                    }
                };
            }
            principal.Contact.Name = contact;
            return principal;
        }
    }
}
