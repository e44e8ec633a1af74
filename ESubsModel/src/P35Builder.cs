/*
 * Turns P35Data and EmployerData into a P35 object for one submission tax year. Build first stores
 * the year in SubmissionTaxYear. The helper methods then read that year to decide which elements
 * to fill and which to leave null, so the year must be set before any of them runs. The
 * CombinedAmounts section comes from an injected builder, and its TotalAmountPayable is copied
 * onto this builder for callers to read after Build. Amounts pass through
 * MonetaryCalculator.ToNearestPenny before they are stored.
 */
using System;

using ESubs.Model;
using ESubs.Model.Interfaces;

using P35P14;

namespace ESubs.Model
{
    public class P35Builder
    {
        /// <summary>
        /// Produces the Summary.CombinedAmounts section. It also exposes the TotalAmountPayable
        /// value that this class passes on.
        /// </summary>
        private IP35CombinedAmountsBuilder _combinedAmountsBuilder;

        public P35Builder(IP35CombinedAmountsBuilder combinedAmountsBuilder)
        {
            _combinedAmountsBuilder = combinedAmountsBuilder;
        }

        /// <summary>
        /// Set only inside BuildCombinedAmounts. If Build is called with null p35Data, this keeps
        /// the value from the previous call.
        /// </summary>
        public double TotalAmountPayable { get; private set; }

        /// <summary>
        /// Shared state read by most helpers. It is only meaningful after Build has assigned it.
        /// </summary>
        private int SubmissionTaxYear { get; set; }

        public P35 Build(P35Data p35Data, EmployerData employerData, int submissionTaxYearEnd)
        {
            // default
            P35 p35 = null;
            // When p35Data is null, Build returns null without touching SubmissionTaxYear or
            // TotalAmountPayable.
            if (p35Data != null)
            {
                // This assignment must come before every Build* call below, because they branch on
                // the year.
                SubmissionTaxYear = submissionTaxYearEnd;

                p35 = new P35();

                // employerData is not checked for null here. BuildEmployerName reads
                // employerData.CompanyName directly.
                p35.EmployerDetails = new P35EmployerDetails()
                {
                    ECON = BuildECON(p35Data),
                    EmployerName = BuildEmployerName(employerData),
                    EmployerAddress = BuildEmployerAddress(employerData)
                };

                p35.CheckList = new P35CheckList()
                    {
                        CompletedEndOfYearSummary = BuildCompletedEndOfYearSummary(p35Data),
                        FreeOfTaxPayments = ConvertToYesNo(p35Data.FreeOfTaxPayments),
                        ExpensesOrBenefits = ConvertToYesNo(p35Data.ExpensesOrBenefits),
                        EmployeesOutOfUK = BuildEmployeesOutOfUK(p35Data),
                        EmployeesPayToThirdParty = BuildEmployeesPayToThirdParty(p35Data),
                        ServicePayments = BuildServicePayments(p35Data)
                    };

                // P14Declaration is always Yes. For P38A and P11D, any DeclarationType other than
                // NO maps to Yes.
                p35.Declarations = new P35Declarations()
                    {
                        P14Declaration = P35DeclarationsP14Declaration.Yes,
                        P38Adeclaration = p35Data.P38ADeclaration == DeclarationType.NO ? P35DeclarationsP38Adeclaration.No : P35DeclarationsP38Adeclaration.Yes,
                        P11Ddeclaration = p35Data.P11DDeclaration == DeclarationType.NO ? P35DeclarationsP11Ddeclaration.No : P35DeclarationsP11Ddeclaration.Yes,
                    };

                // BuildCombinedAmounts runs as part of this initializer, so TotalAmountPayable is
                // current once Build returns.
                p35.Summary = new P35Summary()
                    {
                        NIC = BuildP35SummaryNIC(p35Data),
                        PAYE = BuildP35PAYE(p35Data),
                        CombinedAmounts = BuildCombinedAmounts(p35Data)
                    };

                // Runs last because it writes straight onto the finished p35 instead of returning
                // a value.
                BuildCessationDate(p35, p35Data);

            }

            return p35;
        }

        private void BuildCessationDate(P35 p35, P35Data p35Data)
        {
            // As the cessation date is in the shared P14/35 schema, and only relevant to the P35,
            // having a top-level method for this keeps knowledge of its applicability to the P35 only
            // rather than scattered across the P35 and P14 builders
            if (SubmissionTaxYear < 2006) return;

            // DateTime.MinValue means no cessation date. Setting CessationDateSpecified to true is
            // what tells XmlSerializer to emit CessationDate.
            if (p35Data.CessationDate != DateTime.MinValue)
            {
                p35.CessationDate = p35Data.CessationDate;
                p35.CessationDateSpecified = true;
            }
        }

        private static string BuildEmployerName(EmployerData employerData)
        {
            return employerData.CompanyName;
        }

        /// <summary>
        /// Only submission years before 2006 get an address. It is null when employerData.Address
        /// is null or when AddressBuilder.Lines returns null. From 2006 onward the address is
        /// always null.
        /// </summary>
        private InternationalAddressStructure BuildEmployerAddress(EmployerData employerData)
        {
            if (SubmissionTaxYear < 2006)
            {
                if (employerData.Address == null)
                {
                    return null;
                }
                
                var lines = AddressBuilder.Lines(employerData.Address.Lines, false);
                if(lines == null)
                {
                    return null;
                }

                return new InternationalAddressStructure()
                {
                    Line = lines,
                    Country = employerData.Address.Country,
                    PostCode = AddressBuilder.PostCode(employerData.Address.PostCode)
                };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Null or empty input stays null. Any other value is upper-cased with the invariant
        /// culture, so "ab12" becomes "AB12".
        /// </summary>
        private static string BuildECON(P35Data p35Data)
        {
            string econ = null;
            if (!string.IsNullOrEmpty(p35Data.ECON))
            {
                econ = p35Data.ECON.ToUpperInvariant();
            }
            return econ;
        }

        /// <summary>
        /// The builder's TotalAmountPayable is read right after its Build call, so the total
        /// matches the amounts just produced.
        /// </summary>
        private P35SummaryCombinedAmounts BuildCombinedAmounts(P35Data p35Data)
        {
            var combinedAmounts = _combinedAmountsBuilder.Build(p35Data,SubmissionTaxYear);
            TotalAmountPayable = _combinedAmountsBuilder.TotalAmountPayable;
            return combinedAmounts;
        }

        private P35SummaryPAYE BuildP35PAYE(P35Data p35Data)
        {
            return new P35SummaryPAYE
                {
                    P14Tax = BuildSummaryPAYEP14Tax(p35Data),
                    TaxAdvance = BuildSummaryPAYETaxAdvance(p35Data),
                    SubcontractorTax = BuildSummaryPAYESubcontractorTax(p35Data),
                    TotalTax = BuildSummaryPAYETotalTax(p35Data),
                };
        }

        private static P35SummaryPAYETaxAdvance BuildSummaryPAYETaxAdvance(P35Data p35Data)
        {
            var peTaxAdvance = new P35SummaryPAYETaxAdvance();
            peTaxAdvance.Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TaxFundingRecd);
            return peTaxAdvance;
        }

        private static P35SummaryPAYEP14Tax BuildSummaryPAYEP14Tax(P35Data p35Data)
        {
            var p14Tax = new P35SummaryPAYEP14Tax();
            p14Tax.Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalP14Tax);
            return p14Tax;
        }

        /// <summary>
        /// Adds P14 tax and tax funding received, plus subcontractor tax for years before 2007. For
        /// example, with 1000, 50 and 25, year 2006 gives 1075 and year 2007 gives 1050, before
        /// penny rounding.
        /// </summary>
        private P35SummaryPAYETotalTax BuildSummaryPAYETotalTax(P35Data p35Data)
        {
            double totalTax = p35Data.P35TotalP14Tax + p35Data.P35TaxFundingRecd;
            if (SubmissionTaxYear < 2007)
            {
                totalTax += p35Data.P35SubcontractorTax;
            }
            var total = new P35SummaryPAYETotalTax();
            total.Value = MonetaryCalculator.ToNearestPenny(totalTax);

            return total;
        }

        /// <summary>
        /// Returns null for years after 2006, so the element is left out. This uses the same cutoff
        /// as the subcontractor term in BuildSummaryPAYETotalTax.
        /// </summary>
        private P35SummaryPAYESubcontractorTax BuildSummaryPAYESubcontractorTax(P35Data p35Data)
        {
            if (SubmissionTaxYear > 2006) return null;

            var subcontractorTax = new P35SummaryPAYESubcontractorTax();
            subcontractorTax.Value = MonetaryCalculator.ToNearestPenny(p35Data.P35SubcontractorTax);
            return subcontractorTax;
        }

        /// <summary>
        /// For years after 2011, OSPP and ASPP figures are set and the funding total goes into
        /// SSPSMPOSPPASPPandSAPfunding. Otherwise SPP figures are set and the total goes into
        /// SSPSMPSPPandSAPfunding. For example, 2011 takes the SPP path and 2012 takes the
        /// OSPP/ASPP path.
        /// </summary>
        private P35SummaryNIC BuildP35SummaryNIC(P35Data p35Data)
        {
            var summaryNIC = new P35SummaryNIC();
            summaryNIC.TotalNIC = new P35SummaryNICTotalNIC { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalNIC) };
            summaryNIC.SSP = new P35SummaryNICSSP { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSSPRecovd) };
            summaryNIC.SMP = new P35SummaryNICSMP { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSMPRecovd) };
            summaryNIC.SMPcompensation = new P35SummaryNICSMPcompensation { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSMPCompensation) };
            summaryNIC.SAP = new P35SummaryNICSAP { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSAPRecovd) };
            summaryNIC.SAPcompensation = new P35SummaryNICSAPcompensation { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSAPCompensation) };
            summaryNIC.NICholiday = BuildSummaryNICHoliday(p35Data);

            // Built before the branch because both paths use the same funding value, each under a
            // different property.
            var totalStatutoryFunding = new P35SummaryNICSSPSMPSPPandSAPfunding { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalStatutoryFunding) };
            if (SubmissionTaxYear > 2011)
            {
                var osppRecovered = new P35SummaryNICOSPP { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalOSPPRecovd) };
                var osppCompensation = new P35SummaryNICOSPPcompensation { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalOSPPCompensation) };
                var asppRecovered = new P35SummaryNICASPP { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalASPPRecovd) };
                var asppCompensation = new P35SummaryNICASPPcompensation { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalASPPCompensation) };

                summaryNIC.SSPSMPOSPPASPPandSAPfunding = totalStatutoryFunding;
                summaryNIC.OSPP = osppRecovered;
                summaryNIC.OSPPcompensation = osppCompensation;
                summaryNIC.ASPP = asppRecovered;
                summaryNIC.ASPPcompensation = asppCompensation;
            }
            else
            {
                var sppRecovered = new P35SummaryNICSPP { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSPPRecovd) };
                var sppCompensation = new P35SummaryNICSPPcompensation { Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TotalSPPCompensation) };

                summaryNIC.SSPSMPSPPandSAPfunding = totalStatutoryFunding;
                summaryNIC.SPP = sppRecovered;
                summaryNIC.SPPcompensation = sppCompensation;
            }

            return summaryNIC;
        }

        /// <summary>
        /// An NIC holiday element exists only for years before 2006. For later years it is null, so
        /// it is omitted.
        /// </summary>
        private P35SummaryNICHoliday BuildSummaryNICHoliday(P35Data p35Data)
        {
            if (SubmissionTaxYear < 2006)
            {
                var summaryNICHoliday = new P35SummaryNICHoliday();
                summaryNICHoliday.Value = MonetaryCalculator.ToNearestPenny(GetSummaryNICHoliday(p35Data));
                return summaryNICHoliday;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the stored NIC holiday amount for years before 2006 and 0.0 for any other year.
        /// </summary>
        private double GetSummaryNICHoliday(P35Data p35Data)
        {
            if (SubmissionTaxYear < 2006)
            {
                return p35Data.P35NICHoliday;

            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// When the flag is true, Value is Y and IsIncluded comes from the companion flag, marked
        /// as specified. When the flag is false, Value is not set and IsIncludedSpecified is false,
        /// so XmlSerializer leaves out IsIncluded.
        /// </summary>
        private static P35CheckListEmployeesPayToThirdParty BuildEmployeesPayToThirdParty(P35Data p35Data)
        {
            return p35Data.EmployeesPayToThirdParty
                       ? new P35CheckListEmployeesPayToThirdParty()
                           {
                               IsIncluded = ConvertToYesNo(p35Data.EmployeesPayToThirdPartyIsIncluded),
                               IsIncludedSpecified = true,
                               Value = YesNoType.Y,
                           }
                       : new P35CheckListEmployeesPayToThirdParty()
                           {
                               IsIncludedSpecified = false
                           };
        }

        /// <summary>
        /// Uses the same true/false pattern as BuildEmployeesPayToThirdParty, applied to the
        /// service payment flags.
        /// </summary>
        private static P35CheckListServicePayments BuildServicePayments(P35Data p35Data)
        {
            return p35Data.ServicePayments
                       ? new P35CheckListServicePayments()
                           {
                               IsIncluded = ConvertToYesNo(p35Data.ServicePaymentsIsIncluded),
                               IsIncludedSpecified = true,
                               Value = YesNoType.Y
                           }
                       : new P35CheckListServicePayments()
                           {
                               IsIncludedSpecified = false
                           };
        }

        /// <summary>
        /// Uses the same pattern again, applied to the employee-out-of-UK flags.
        /// </summary>
        private static P35CheckListEmployeesOutOfUK BuildEmployeesOutOfUK(P35Data p35Data)
        {
            return p35Data.EmployeeOutOfUK
                       ? new P35CheckListEmployeesOutOfUK()
                           {
                               IsIncluded = ConvertToYesNo(p35Data.EmployeeOutOfUKIsIncluded),
                               IsIncludedSpecified = true,
                               Value = YesNoType.Y
                           }
                       : new P35CheckListEmployeesOutOfUK()
                           {
                               IsIncludedSpecified = false
                           };
        }

        private static YesNoType ConvertToYesNo(bool input)
        {
            return input ? YesNoType.Y : YesNoType.N;
        }

        /// <summary>
        /// Returns Y only when the summary is marked complete and the P38A declaration is YES. A
        /// completed summary with a P38A of NO gives N.
        /// </summary>
        private static YesNoType BuildCompletedEndOfYearSummary(P35Data p35Data)
        {
            return p35Data.CompletedEndOfYearSummary && p35Data.P38ADeclaration == DeclarationType.YES
                       ? YesNoType.Y
                       : YesNoType.N;
        }
    }
}
