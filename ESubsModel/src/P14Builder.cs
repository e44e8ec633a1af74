using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using P35P14;
using GenderType = P35P14.GenderType;

namespace ESubs.Model
{
    /// <summary>
    /// Builds a P14 structure from the supplied object.
    /// </summary>
    public class P14Builder
    {
        /// <summary>
        /// The year in which the P14 is for (Starting 6th April YYYY)
        /// </summary>
        private int SubmissionTaxYear { get; set; }

        /// <summary>
        /// Builds the P14 from the supplied arguments.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <param name="submissionTaxYearEnd">The year the P14 is for (year starting 6th April YYYY)</param>
        /// <returns>A P14 submission structure</returns>
        public P14 Build(P14Data p14Data, int submissionTaxYearEnd)
        {
            // The year is stored on the instance because BuildNICs, BuildTaxCredit,
            // CreateNICEarnings and CreateSCON read it. It must be set before the initialiser
            // below runs, and it carries over between Build calls on the same instance.
            SubmissionTaxYear = submissionTaxYearEnd;

            var p14 = new P14
            {
                Name = BuildName(p14Data),
                Address = BuildP14Address(p14Data),
                DOB = BuildDateOfBirth(p14Data),
                DOBSpecified = (p14Data.DateOfBirth != DateTime.MinValue),
                Sex = BuildGender(p14Data),
                SexSpecified = true,
                NINO = NinoBuilder.Build(p14Data.NINumber),
                WkNo = BuildWorkNumber(p14Data),
                NICs = BuildNICs(p14Data),
                SSP = BuildSSP(p14Data),
                SMP = BuildSMP(p14Data),
                SAP = BuildSAP(p14Data),
                PayAndTax = BuildPayAndTax(p14Data)
            };

            // After 2011 OSPP and ASPP are filled instead of SPP, so only one of the two sets is
            // ever populated.
            if (SubmissionTaxYear > 2011)
            {
                p14.OSPP = BuildOSPP(p14Data);
                p14.ASPP = BuildASPP(p14Data);
            }
            else
            {
                p14.SPP = BuildSPP(p14Data);
            }

            return p14;
        }

        /// <summary>
        /// Builds the employees date of birth.
        /// </summary>
        /// <param name="employeeData">The supplied employee data.</param>
        private static DateTime BuildDateOfBirth(EmployeeData employeeData)
        {
            return employeeData.DateOfBirth;
        }

        /// <summary>
        /// Builds the employees name.
        /// </summary>
        /// <param name="employeeData">The supplied employee details.</param>
        /// <returns>The built name structure.</returns>
        private static NameStructure BuildName(EmployeeData employeeData)
        {
            return new NameStructure
            {
                Ttl = NameBuilder.Title(employeeData.Title),
                Fore = NameBuilder.ForeNames(employeeData.Forenames),
                Sur = NameBuilder.Surname(employeeData.Surname)
            };
        }

        /// <summary>
        /// Builds the P14 SAP structure from the supplied details and P14 data.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>A built P14 SAP structure.</returns>
        private static P14SAP BuildSAP(P14Data p14Data)
        {
            return new P14SAP {Value = MonetaryCalculator.ToNearestPenny(p14Data.SAPPaidTD)};
        }

        /// <summary>
        /// Builds the P14 SPP structure from the supplied details and P14 data.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>A built P14 SPP structure.</returns>
        private static P14SPP BuildSPP(P14Data p14Data)
        {
            return new P14SPP { Value = MonetaryCalculator.ToNearestPenny(p14Data.SPPPaidTD)};
        }

        private static P14SPP BuildOSPP(P14Data p14Data)
        {
            return new P14SPP { Value = MonetaryCalculator.ToNearestPenny(p14Data.OSPPPaidTD) };
        }

        private static P14SPP BuildASPP(P14Data p14Data)
        {
            return new P14SPP { Value = MonetaryCalculator.ToNearestPenny(p14Data.ASPPPaidTD) };
        }

        /// <summary>
        /// Builds the P14 SMP structure from the supplied details and P14 data.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>A built P14 SMP structure.</returns>
        private static P14SMP BuildSMP(P14Data p14Data)
        {
            return new P14SMP {Value = MonetaryCalculator.ToNearestPenny(p14Data.SMPPaidTD)};
        }

        /// <summary>
        /// Builds the P14 SSP structure from the supplied details and P14 data.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>A built P14 SSP structure.</returns>
        private static P14SSP BuildSSP(P14Data p14Data)
        {
            return new P14SSP {Value = MonetaryCalculator.ToNearestPenny(p14Data.SSPPaidTD)};
        }

        /// <summary>
        /// Builds the employees works number.
        /// If a works number is NOT supplied, then null is returned.
        /// </summary>
        /// <param name="employeeData">The supplied employee data.</param>
        /// <returns>The built works number.</returns>
        private static string BuildWorkNumber(EmployeeData employeeData)
        {
            // An empty works number is sent as null, so the element is left out.
            return !String.IsNullOrEmpty(employeeData.WorksNumber) ? employeeData.WorksNumber : null;
        }

        /// <summary>
        /// Builds the employees gender enumeration
        /// </summary>
        /// <param name="employeeData">The supplied employee data.</param>
        /// <returns>The built gender enumeration value.</returns>
        private static GenderType BuildGender(EmployeeData employeeData)
        {
            return (employeeData.Gender != ESubs.Model.Interfaces.GenderType.Female) ? GenderType.M : GenderType.F;
        }

        /// <summary>
        /// Builds the employees P14 address structure from the supplied employee data.
        /// </summary>
        /// <param name="employeeData">The supplied employee data.</param>
        /// <returns>The builts address structure.</returns>
        private static InternationalAddressStructure BuildP14Address(EmployeeData employeeData)
        {
            if (employeeData.Address == null)
                return null;

            var lines = AddressBuilder.Lines(employeeData.Address.Lines, false);
            // When there are no usable lines the whole address is omitted, even if a postcode or
            // country is present.
            if (lines == null)
                return null;

            var address = new InternationalAddressStructure
            {
                Line = lines,
                Country = AddressBuilder.Country(employeeData.Address.Country),
                PostCode = AddressBuilder.PostCode(employeeData.Address.PostCode)
            };

            return address;
        }

        /// <summary>
        /// Builds the payment and tax structure.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built payment and tax structure.</returns>
        private P14PayAndTax BuildPayAndTax(P14Data p14Data)
        {
            return new P14PayAndTax
            {
                PrevEmp = new P14PayAndTaxPrevEmp
                {
                    TaxablePay = BuildPrevEmpTaxablePay(p14Data),
                    Tax = BuildPrevEmpTax(p14Data)
                },
                ThisEmp = new P14PayAndTaxThisEmp
                {
                    TaxablePay = BuildThisEmpTaxablePay(p14Data),
                    Tax = BuildThisEmpTax(p14Data),
                    Start = p14Data.StartDate,
                    StartSpecified = DateCalculator.DatesInSameTaxYear(p14Data.StartDate, p14Data.P14EndOfTaxYear),
                    EndDate = p14Data.LeaveDate,
                    EndDateSpecified = DateCalculator.DatesInSameTaxYear(p14Data.LeaveDate, p14Data.P14EndOfTaxYear),
                    StLoan = BuildThisEmpStudentLoan(p14Data),
                    TaxCredit = BuildTaxCredit(p14Data),
                    Code = BuildCode(p14Data),
                    Week53Indicator = BuildWeek53(p14Data),
                    Week53IndicatorSpecified = IsWeek53Specified(p14Data),
                    WidOrph = BuildThisEmpWidOrph(p14Data)
                }
            };
        }
        
        /// <summary>
        /// Builds the student loan information structure.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built student loan structure.</returns>
        private static P14PayAndTaxThisEmpStLoan BuildThisEmpStudentLoan(P14Data p14Data)
        {
            var p14StLoan = new P14PayAndTaxThisEmpStLoan
                                {
                                    Value = MonetaryCalculator.ToNearestPenny(Math.Truncate(p14Data.EeStudentLoanDeducted))
                                };

            return p14StLoan;
        }

        /// <summary>
        /// Builds the widows and orphans contribution structure.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built widows and orphans contribution structure.</returns>
        private static P14PayAndTaxThisEmpWidOrph BuildThisEmpWidOrph(P14Data p14Data)
        {
            var p14ThisEmpWidOrhp = new P14PayAndTaxThisEmpWidOrph
                                        {
                                            Value = MonetaryCalculator.ToNearestPenny(p14Data.WidowsOrphansCont)
                                        };

            return p14ThisEmpWidOrhp;
        }

        /// <summary>
        /// Builds the tax information structure for the current employer.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built tax information structure for the current employer.</returns>
        private static P14PayAndTaxThisEmpTax BuildThisEmpTax(P14Data p14Data)
        {
            // Tax deducted in other employment will be added to TD tax paid so deduct to get actual tax paid value for this employment
            var p14ThisEmpTax = new P14PayAndTaxThisEmpTax
                                    {
                                        Value = MonetaryCalculator.ToNearestPenny(p14Data.TotalTaxPaidTD - p14Data.PrevEmptTaxPaid)
                                    };

            return p14ThisEmpTax;
        }

        /// <summary>
        /// Builds the taxable pay information structure for the current employer.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built taxable pay information structure for the current employer.</returns>
        private static P14PayAndTaxThisEmpTaxablePay BuildThisEmpTaxablePay(P14Data p14Data)
        {
            // This employment's figure is the year-to-date total less the previous employment. For
            // example, 20000.00 less 5000.00 gives 15000.00. It goes negative if the previous
            // figure is larger.
            var p14ThisEmpTaxablePay = new P14PayAndTaxThisEmpTaxablePay
                                            {
                                                // Taxable pay deducted in other employment will be added to TD taxable pay so deduct to get actual taxable pay value for this employment
                                                Value = MonetaryCalculator.ToNearestPenny(p14Data.TotalTaxablePayTD - p14Data.PrevEmptTaxablePay)
                                            };

            return p14ThisEmpTaxablePay;
        }

        /// <summary>
        /// Builds the tax information structure for the previous employer.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built tax information structure for the previous employer.</returns>
        private static P14PayAndTaxPrevEmpTax BuildPrevEmpTax(P14Data p14Data)
        {
            var p14PrevEmpTax = new P14PayAndTaxPrevEmpTax
            {
                Value = MonetaryCalculator.ToNearestPenny(p14Data.PrevEmptTaxPaid)
            };

            return p14PrevEmpTax;
        }

        /// <summary>
        /// Builds the taxable pay information structure for the previous employer.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built taxable pay information structure for the previous employer.</returns>
        private static P14PayAndTaxPrevEmpTaxablePay BuildPrevEmpTaxablePay(P14Data p14Data)
        {
            var p14PrevEmpTaxablePay = new P14PayAndTaxPrevEmpTaxablePay
                                           {
                                               Value = MonetaryCalculator.ToNearestPenny(p14Data.PrevEmptTaxablePay)
                                           };

            return p14PrevEmpTaxablePay;
        }

        private P14PayAndTaxThisEmpTaxCredit BuildTaxCredit(P14Data p14Data)
        {
            // Tax credits are sent only for years up to 2006. Returning null omits the element.
            if (SubmissionTaxYear > 2006)
            {
                return null;
            }

            var p14TaxCredit = new P14PayAndTaxThisEmpTaxCredit
                {
                    Value = MonetaryCalculator.ToNearestPenny(p14Data.EeTaxCreditsReceived)
                };

            return p14TaxCredit;
        }

        private static bool IsWeek53Specified(P14Data p14Data)
        {
            // The result is false with no breakdown data or monthly pay. Otherwise the last
            // breakdown's Week53PaymentMade flag decides it.
            if (p14Data.NICatBreakdownData == null)
            {
                return false;
            }

            if (p14Data.NICatBreakdownData.Count == 0)
            {
                return false;
            }

            if (p14Data.PayFrequency == Interfaces.PayFrequencyType.Monthly)
            {
                return false;
            }

            return p14Data.NICatBreakdownData[p14Data.NICatBreakdownData.Count - 1].Week53PaymentMade;
        }

        /// <summary>
        /// The value returned here is only emitted when IsWeek53Specified is true.
        /// </summary>
        private static P14PayAndTaxThisEmpWeek53Indicator BuildWeek53(P14Data p14Data)
        {
            switch (p14Data.PayFrequency)
            {
                case Interfaces.PayFrequencyType.Annual:
                    return P14PayAndTaxThisEmpWeek53Indicator.A;

                case Interfaces.PayFrequencyType.FortNightly:
                    return P14PayAndTaxThisEmpWeek53Indicator.F;

                case Interfaces.PayFrequencyType.SixMonthly:
                    return P14PayAndTaxThisEmpWeek53Indicator.S;

                default:
                    return P14PayAndTaxThisEmpWeek53Indicator.S;
            }
        }

        /// <summary>
        /// Builds the employees code structure.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>A build code structure.</returns>
        private static P14PayAndTaxThisEmpCode BuildCode(P14Data p14Data)
        {
            // Tax code "NI" produces no Code element. W1M1Ind is M1 for monthly pay and W1
            // otherwise, but it is sent only when IsCurrentTaxCodeW1M1 is set.
            return p14Data.CurrentTaxCode != "NI" ? new P14PayAndTaxThisEmpCode
            {
                W1M1Ind = (p14Data.PayFrequency == Interfaces.PayFrequencyType.Monthly) ? P14PayAndTaxThisEmpCodeW1M1Ind.M1 : P14PayAndTaxThisEmpCodeW1M1Ind.W1,
                W1M1IndSpecified = p14Data.IsCurrentTaxCodeW1M1,
                Value = p14Data.CurrentTaxCode
            } : null;
        }

        /// <summary>
        /// Builds the NI structure from the supplied P14 data.
        /// </summary>
        /// <param name="p14Data">The supplied P14 data.</param>
        /// <returns>The built NI structures.</returns>
        private P14NICs[] BuildNICs(P14Data p14Data)
        {
            // The second breakdown is paired with the first by index. A missing entry gives a null
            // second breakdown, which switches the earnings to the single ET-to-UEL band.
            var nics = new List<P14NICs>();

            if (p14Data.NICatBreakdownData != null)
            {
                var index = 0;

                foreach (var nicCatBreakDown in p14Data.NICatBreakdownData)
                {
                    NICatBreakdown2 nicCatBreakDown2 = null;

                    if (p14Data.NICatBreakdown2Data != null && index < p14Data.NICatBreakdown2Data.Count)
                    {
                        nicCatBreakDown2 = p14Data.NICatBreakdown2Data[index];
                    }

                    var nic = BuildNICEntry(nicCatBreakDown, nicCatBreakDown2);

                    if (nic != null)
                    {
                        nics.Add(nic);
                    }

                    ++index;
                }
            }

            return nics.ToArray();
        }

        /// <summary>
        /// Builds an individual NIC entry.
        /// </summary>
        /// <param name="nicData">The supplied NIC data.</param>
        /// <param name="nicData2">The supplied NIC data2.</param>
        /// <returns>The built NIC entry.</returns>
        private P14NICs BuildNICEntry(NICatBreakdown nicData, NICatBreakdown2 nicData2)
        {
            var nic = new P14NICs
                          {
                              Tab = nicData.TableLetter,
                              Earn = CreateNICEarnings(nicData, nicData2, nicData.TableLetter),
                              Both = new P14NICsBoth { Value = MonetaryCalculator.ToNearestPenny(nicData.TotalContribution) },
                              Emp = new P14NICsEmp { Value = MonetaryCalculator.ToNearestPenny(nicData.EmployeeContribution) },
                              SCON = CreateSCON(nicData)
                          };

            // A non-X letter whose AtLEL, LELtoET, ETtoUAP, UAPtoUEL and ETtoUEL are all null or
            // zero, and whose total contribution is zero, is rebuilt as table X with zero amounts.
            // SCON is kept.
            if (nic.Tab != "X")
            {
                var all = nic.Earn;

                if ((all.AtLEL == null || (all.AtLEL != null && all.AtLEL.Value == 0))
                    && (all.LELtoET == null || (all.LELtoET != null && all.LELtoET.Value == 0))
                    && (all.ETtoUAP == null || (all.ETtoUAP != null && all.ETtoUAP.Value == 0))
                    && (all.UAPtoUEL == null || (all.UAPtoUEL != null && all.UAPtoUEL.Value == 0))
                    && (all.ETtoUEL == null || (all.ETtoUEL != null && all.ETtoUEL.Value == 0)))
                {
                    if (nic.Both.Value == 0)
                    {
                        nic = new P14NICs
                                  {
                                      Tab = "X",
                                      Earn = CreateNICEarnings(nicData, nicData2, "X"),
                                      Both = new P14NICsBoth { Value = 0 },
                                      Emp = new P14NICsEmp { Value = 0 },
                                      SCON = CreateSCON(nicData)
                                  };
                    }
                }
            }

            return nic;
        }

        /// <summary>
        /// Builds the earnings structure from the supplied NIC and NIC2 data.
        /// </summary>
        /// <param name="nicData">The supplied NICat breakdown 1 data</param>
        /// <param name="nicData2">The supplied NICat breakdown 2 data</param>
        /// <param name="tableLetter">The table letter currently being processed.</param>
        private P14NICsEarn CreateNICEarnings(NICatBreakdown nicData, NICatBreakdown2 nicData2, string tableLetter)
        {
            var earnings = new P14NICsEarn();

            earnings.AtLEL = CreateNICEarningsAtLEL(nicData, tableLetter);

            // After 2011 the LEL-to-ET earnings go into the LELtoPT field, using the same source
            // value.
            if (SubmissionTaxYear > 2011)
            {
                earnings.LELtoPT = CreateNICEarningsLELtoET(nicData, tableLetter);
            }
            else
            {
                earnings.LELtoET = CreateNICEarningsLELtoET(nicData, tableLetter);
            }
            
            // From 2010, when a second breakdown exists, earnings are split into ET/PT-to-UAP and
            // UAP-to-UEL. Otherwise the single ET-to-UEL band is used.
            if (SubmissionTaxYear > 2009 && nicData2 != null)
            {
                if (SubmissionTaxYear > 2011)
                {
                    earnings.PTtoUAP = CreateNICEarningsETtoUAP(nicData2, tableLetter);
                }
                else
                {
                    earnings.ETtoUAP = CreateNICEarningsETtoUAP(nicData2, tableLetter);
                }

                earnings.UAPtoUEL = CreateNICEarningsUAPtoUEL(nicData2, tableLetter);
            }
            else
            {
                earnings.ETtoUEL = CreateNICEarningsETToUEL(nicData, tableLetter);
            }

            return earnings;
        }

        /// <summary>
        /// Creates earnings between ET and UEL from the supplied NIC data
        /// </summary>
        /// <param name="nicData">The supplied earnings between ET and UEL data.</param>
        /// <param name="tableLetter">The table letter currently being processed.</param>
        /// <returns>A newly created earnings between ET and UEL structure.</returns>
        private static P14NICsEarnETtoUEL CreateNICEarningsETToUEL(NICatBreakdown nicData, string tableLetter)
        {
            var earnings = new P14NICsEarnETtoUEL
                               {
                                   Value = MonetaryCalculator.ToNearestPenny(tableLetter != "X" ? Math.Truncate(nicData.EarningsETToUEL) : 0)
                               };

            return earnings;
        }

        /// <summary>
        /// Creates earnings between UAP and UEL from the supplied NIC data.
        /// </summary>
        /// <param name="nicData2">The supplied earnings between UAP and UEL data.</param>
        /// <param name="tableLetter">The table letter currently being processed.</param>
        /// <returns>A newly created earnings between UAP and UEL structure.</returns>
        private static P14NICsEarnUAPtoUEL CreateNICEarningsUAPtoUEL(NICatBreakdown2 nicData2, string tableLetter)
        {
            var earnings = new P14NICsEarnUAPtoUEL
                               {
                                   Value = MonetaryCalculator.ToNearestPenny(tableLetter != "X" ? Math.Truncate(nicData2.EarningsUAPToUEL) : 0)
                               };

            return earnings;
        }

        /// <summary>
        /// Creates earnings between ET and UAP from the supplied NIC data.
        /// </summary>
        /// <param name="nicData2">The supplied earnings between ET and UAP data.</param>
        /// <param name="tableLetter">The table letter currently being processed.</param>
        /// <returns>A newly created earnings between ET and UAP structure.</returns>
        private static P14NICsEarnETtoUAP CreateNICEarningsETtoUAP(NICatBreakdown2 nicData2, string tableLetter)
        {
            var earnings = new P14NICsEarnETtoUAP
                               {
                                   Value = MonetaryCalculator.ToNearestPenny(tableLetter != "X" ? Math.Truncate(nicData2.EarningsETToUAP) : 0)
                               };

            return earnings;
        }

        /// <summary>
        /// Creates earnings between LEL and ET to from the supplied NIC data.
        /// </summary>
        /// <param name="nicData">The supplied earnings between LEL and ET data.</param>
        /// <param name="tableLetter">The table letter currently being processed.</param>
        /// <returns>A newly between LEL and ET structure.</returns>
        private static P14NICsEarnLELtoET CreateNICEarningsLELtoET(NICatBreakdown nicData, string tableLetter)
        {
            var earnings = new P14NICsEarnLELtoET
                               {
                                   Value = MonetaryCalculator.ToNearestPenny(tableLetter != "X" ? Math.Truncate(nicData.EarningsLELToET) : 0)
                               };

            return earnings;
        }

        /// <summary>
        /// Creates earnings at the LEL from the supplied NIC data
        /// </summary>
        /// <param name="nicData">The supplied earnings at the LEL data.</param>
        /// <param name="tableLetter">The table letter currently being processed.</param>
        /// <returns>A newly created earnings at the LEL structure.</returns>
        private P14NICsEarnAtLEL CreateNICEarningsAtLEL(NICatBreakdown nicData, string tableLetter)
        {
            var earnings = new P14NICsEarnAtLEL
                               {
                                   Value = MonetaryCalculator.ToNearestPenny(tableLetter != "X" ? Math.Truncate(nicData.EarningsAtLEL) : 0)
                               };

            return earnings;
        }

        private string CreateSCON(NICatBreakdown nicData)
        {
            // SCON is sent only before 2013 and only for letters F, G, H, K, S or V. Contains is a
            // substring test, so a multi-character letter found inside "FGHKSV" also matches.
            if (SubmissionTaxYear < 2013)
            {
                if (nicData.TableLetter == null)
                {
                    return null;
                }

                if ("FGHKSV".Contains(nicData.TableLetter))
                {
                    return nicData.SCON;
                }
            }
            return null;
        }
    }
}
