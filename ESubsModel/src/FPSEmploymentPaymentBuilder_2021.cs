/*
 * Turns one employee's FPSEmploymentData into the FullPaymentSubmissionEmployeeEmploymentPayment
 * object that goes into a full payment submission. Build rounds the money inputs through
 * MonetaryCalculator and fills the payment in a single object initializer, calling the private
 * helpers for tax code, pay frequency, period unit, trivial commutation, flexible drawdown, car
 * benefits and student loan. Afterwards it sets the late reason and hours band on the finished
 * object. Most values travel with a paired Specified flag that says whether the value is to be
 * included. BuildTaxCode, through ExtractRegime, writes TaxCodeRegime back into the caller's
 * employment object, so the input is changed by building.
 */
using ESubs.Model.Interfaces;
using FPS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ESubs.Model
{
    /// <summary>
    /// Has no fields, so one instance can build any number of payments, and calls do not affect one
    /// another.
    /// </summary>
    public class FPSEmploymentPaymentBuilder_2021 : IFPSEmploymentPaymentBuilder
    {
        /// <summary>
        /// The gender argument affects only whether statutory maternity pay year to date is flagged
        /// as present.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentPayment Build(FPSEmploymentData employment, FullPaymentSubmissionEmployeeEmployeeDetailsGender gender)
        {
            // Nearly all money amounts are rounded to the penny before use, so the payment never
            // carries fractions of a penny.
            decimal taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);
            decimal nonTaxOrNICPayment = MonetaryCalculator.ToNearestPenny(employment.NonTaxOrNICPayment);
            decimal deductionsFromNetPay = MonetaryCalculator.ToNearestPenny(employment.DeductionsFromNetPay);
            decimal payAfterStatutoryDeductions = MonetaryCalculator.ToNearestPenny(employment.PayAfterStatutoryDeductions);
            decimal benefitsTaxedViaPayroll = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayroll);
            decimal class1ANICsYTD = MonetaryCalculator.ToNearestPenny(employment.Class1ANICsYTD);
            decimal employeePensionContributionsPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaid);
            decimal itemsSubjectToClass1NIC = MonetaryCalculator.ToNearestPenny(employment.ItemsSubjectToClass1NIC);
            decimal employeePensionContributionsNotPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaid);
            decimal sAPPaidTD = MonetaryCalculator.ToNearestPenny(employment.SAPPaidTD);
            decimal sPPPaidTD = MonetaryCalculator.ToNearestPenny(employment.SPPPaidTD);
            decimal shPPPaidTD = MonetaryCalculator.ToNearestPenny(employment.ShPPPaidTD);
            decimal sPBPPaidTD = MonetaryCalculator.ToNearestPenny(employment.SPBPPaidTD);
            decimal sMPPaidTD = MonetaryCalculator.ToNearestPenny(employment.SMPPaidTD);
            decimal dRincome = MonetaryCalculator.ToNearestPenny(employment.DRincome);
            // Postgraduate loan recovery is rounded to a whole pound, unlike the penny amounts
            // above, in the same way as student loan and trivial commutation values.
            decimal postgradLoanRecovered = MonetaryCalculator.ToNearestWholePound(employment.PostgradLoanRecovered);

            // Specified rules: the non-tax, deductions, net pay, pension and Class 1 items are
            // flagged even at zero. Benefits taxed via payroll is flagged only when nonzero, and
            // DRincome only above zero. Class 1A, SAP, SPP, ShPP and SPBP are flagged when
            // IsNonNegative accepts them. Since && binds tighter than ||, SMP is flagged for F
            // when IsNonNegative holds and for M when AtLeastAPenny holds; any other gender never
            // flags it. Both C1ANIC termination flags are always false. Item is the period number
            // as text, and ItemElementName tells whether it is a week or a month.
            FullPaymentSubmissionEmployeeEmploymentPayment payment = new FullPaymentSubmissionEmployeeEmploymentPayment
            {
                BacsHashCode = employment.BACSHash,
                PayFreq = this.BuildPayFrequency(employment.PaymentFrequency),
                PmtDate = employment.PaymentDate,
                ItemElementName = this.BuildTaxPeriodUnit(employment.TaxPeriodUnit),
                Item = employment.TaxPeriodNumber.ToString(),
                PeriodsCovered = employment.PaymentTaxPeriodsCovered.ToString(),
                AggregatedEarningsSpecified = employment.AggregatedEarnings,
                PmtAfterLeavingSpecified = employment.PaymentAfterLeaving,
                TaxCode = BuildTaxCode(employment),
                TaxablePay = taxablePay,
                NonTaxOrNICPmt = nonTaxOrNICPayment,
                NonTaxOrNICPmtSpecified = true,
                DednsFromNetPay = deductionsFromNetPay,
                DednsFromNetPaySpecified = true,
                PayAfterStatDedns = payAfterStatutoryDeductions,
                PayAfterStatDednsSpecified = true,
                BenefitsTaxedViaPayroll = benefitsTaxedViaPayroll,
                BenefitsTaxedViaPayrollSpecified = (benefitsTaxedViaPayroll != 0),
                Class1ANICsYTD = class1ANICsYTD,
                Class1ANICsYTDSpecified = MonetaryCalculator.IsNonNegative(class1ANICsYTD),
                C1ANICterminationSpecified = false,
                C1ANICterminationYTDSpecified = false,
                EmpeePenContribnsPaid = employeePensionContributionsPaid,
                EmpeePenContribnsPaidSpecified = true,
                ItemsSubjectToClass1NIC = itemsSubjectToClass1NIC,
                ItemsSubjectToClass1NICSpecified = true,
                EmpeePenContribnsNotPaid = employeePensionContributionsNotPaid,
                EmpeePenContribnsNotPaidSpecified = true,
                StudentLoanRecovered = BuildStudentLoanRecovered(employment),
                PostgradLoanRecovered = postgradLoanRecovered,
                PostgradLoanRecoveredSpecified = employment.IncludePostgradLoanRecovered,
                TaxDeductedOrRefunded = MonetaryCalculator.ToNearestPenny(employment.TaxDeductedOrRefunded),

                SMPYTD = sMPPaidTD,
                SMPYTDSpecified = gender == FullPaymentSubmissionEmployeeEmployeeDetailsGender.F && MonetaryCalculator.IsNonNegative(sMPPaidTD) || gender == FullPaymentSubmissionEmployeeEmployeeDetailsGender.M && MonetaryCalculator.AtLeastAPenny(sMPPaidTD),
                SAPYTD = sAPPaidTD,
                SAPYTDSpecified = MonetaryCalculator.IsNonNegative(sAPPaidTD),
                SPPYTD = sPPPaidTD,
                SPPYTDSpecified = MonetaryCalculator.IsNonNegative(sPPPaidTD),
                ShPPYTD = shPPPaidTD,
                ShPPYTDSpecified = MonetaryCalculator.IsNonNegative(shPPPaidTD),
                SPBPYTD = sPBPPaidTD,
                SPBPYTDSpecified = MonetaryCalculator.IsNonNegative(sPBPPaidTD),
                
                OnStrikeSpecified = employment.OnStrike,
                UnpaidAbsenceSpecified = employment.UnpaidAbsence,
                TrivialCommutationPayment = this.BuildTrivialCommutationPayments(employment),

                FlexibleDrawdown = BuildFlexibleDrawdown(employment),
                Benefits = BuildBenefits(employment.BenefitsData),
                DRincome = dRincome,
                DRincomeSpecified = dRincome > 0.00M
            };

            // Both helpers set more than one property on the finished payment, so they run after
            // the initializer. They touch separate properties, so their order does not matter.
            this.BuildLateReason(payment, employment.LateReason);
            this.BuildHoursWorked(payment, employment);

            return payment;
        }

        /// <summary>
        /// Maps codes 1 to 8 onto the letters A to H in order, so 3 becomes C. A code of 0, or
        /// anything outside 0 to 8, leaves the reason unflagged and LateReason at its default.
        /// </summary>
        private void BuildLateReason(FullPaymentSubmissionEmployeeEmploymentPayment payment, int lateReason)
        {
            // Flagging first lets each lettered case assign only the value; the 0 and default
            // branches turn the flag back off.
            payment.LateReasonSpecified = true;

            switch (lateReason)
            {
                case 0:
                    payment.LateReasonSpecified = false;
                    break;
                case 1:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.A;
                    break;
                case 2:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.B;
                    break;
                case 3:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.C;
                    break;
                case 4:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.D;
                    break;
                case 5:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.E;
                    break;
                case 6:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.F;
                    break;
                case 7:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.G;
                    break;
                case 8:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason.H;
                    break;
                default:
                    payment.LateReasonSpecified = false;
                    break;
            }
        }

        /// <summary>
        /// Copies each input entry with its type mapped and its value rounded to a whole pound. A
        /// null input list gives an empty array, not null.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment[] BuildTrivialCommutationPayments(FPSEmploymentData employment)
        {
            List<FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment> payments = new List<FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment>();

            if (employment.TrivialCommutationPaymentData != null)
            {
                // The cap is the number of members in the output type enum, counted once before
                // the loop. It counts entries rather than distinct types, so repeats of one type
                // use up places. With three members, four input entries would keep the first three
                // and drop the fourth.
                int maximumPaymentSchedule = Enum.GetValues(typeof(FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType)).Length;
                foreach (FPSTrivialCommutationPaymentData trivialCommutationPaymentData in employment.TrivialCommutationPaymentData)
                {
                    if (payments.Count < maximumPaymentSchedule)
                    {
                        payments.Add(new FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment
                        {
                            type = GetTrivialCommutationType(trivialCommutationPaymentData.PaymentType),
                            Value = MonetaryCalculator.ToNearestWholePound(trivialCommutationPaymentData.Value),
                        });
                    }
                    // else ignore the rest
                }
            }

            // Returned in input order; never null.
            return payments.ToArray();
        }

        /// <summary>
        /// Returns null when no drawdown data exists or none of its three flags is set. Otherwise
        /// all three markers are set to Yes, but only those whose input flag is true are flagged as
        /// present. Both payment amounts are penny-rounded and always flagged, even at zero.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown BuildFlexibleDrawdown(FPSEmploymentData employment)
        {
            if (employment.FlexibleDrawdownData != null)
            {
                FPSFlexibleDrawdownData flexibleDrawdownData = employment.FlexibleDrawdownData;

                if (flexibleDrawdownData.FlexiblyAccessingPensionRights || flexibleDrawdownData.PensionDeathBenefit || flexibleDrawdownData.SeriousIllHealthLumpSum)
                {
                    decimal taxablePayment = MonetaryCalculator.ToNearestPenny(flexibleDrawdownData.TaxablePayment);
                    decimal nonTaxablePayment = MonetaryCalculator.ToNearestPenny(flexibleDrawdownData.NonTaxablePayment);

                    return new FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown
                    {
                        FlexiblyAccessingPensionRights = FullPaymentSubmission_YesType.Yes,
                        FlexiblyAccessingPensionRightsSpecified = flexibleDrawdownData.FlexiblyAccessingPensionRights,
                        PensionDeathBenefit = FullPaymentSubmission_YesType.Yes,
                        PensionDeathBenefitSpecified = flexibleDrawdownData.PensionDeathBenefit,
                        SeriousIllHealthLumpSum = FullPaymentSubmission_YesType.Yes,
                        SeriousIllHealthLumpSumSpecified = flexibleDrawdownData.SeriousIllHealthLumpSum,
                        TaxablePayment = taxablePayment,
                        TaxablePaymentSpecified = true,
                        NontaxablePayment = nonTaxablePayment,
                        NontaxablePaymentSpecified = true
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// B and C map straight across; every other input value, A included, becomes A.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(TrivialCommutationPaymentType trivialCommutationPaymentType)
        {
            switch (trivialCommutationPaymentType)
            {
                case TrivialCommutationPaymentType.B:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType.B;
                case TrivialCommutationPaymentType.C:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType.C;
                default:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType.A;
            }
        }

        /// <summary>
        /// A tax code of exactly "NI" is sent as "NT"; the check is case-sensitive. ExtractRegime
        /// must run before the object is built, because it sets the TaxCodeRegime read below. For
        /// example, "S1257L" gives Value "1257L" and TaxRegime "S". An empty regime is sent as null
        /// so that no regime is written.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode BuildTaxCode(FPSEmploymentData employment)
        {
            string taxCode = employment.TaxCode;

            if (taxCode == "NI")
            {
                taxCode = "NT";
            }

            taxCode = ExtractRegime(employment, taxCode);

            return new FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode
            {
                Value = taxCode,
                BasisNonCumulativeSpecified = employment.TaxCodeBasisNonCumulative,
                TaxRegime = String.IsNullOrEmpty(employment.TaxCodeRegime) ? null : employment.TaxCodeRegime
            };
        }

        /// <summary>
        /// Strips a leading S or C, in either case, and records the regime in upper case on the
        /// employment object. For example, "c100" becomes "100" with regime "C". A null or empty
        /// code is returned unchanged. A code with neither prefix leaves TaxCodeRegime holding
        /// whatever the caller supplied, which BuildTaxCode then uses.
        /// </summary>
        private static string ExtractRegime(FPSEmploymentData employment, string taxCode)
        {
            if(!String.IsNullOrEmpty(taxCode))
            {
                if (taxCode.StartsWith("S", StringComparison.OrdinalIgnoreCase))
                {
                    taxCode = taxCode.Remove(0, 1);
                    employment.TaxCodeRegime = "S";
                }
                else if (taxCode.StartsWith("C", StringComparison.OrdinalIgnoreCase))
                {
                    taxCode = taxCode.Remove(0, 1);
                    employment.TaxCodeRegime = "C";
                }
            }
            return taxCode;
        }

        /// <summary>
        /// Puts the hours worked into a band: from 0.01 up to but not including 16 is A, 16 to
        /// under 24 is B, 24 to under 30 is C, and 30 or more is D. For example, 20 hours gives B.
        /// </summary>
        private void BuildHoursWorked(FullPaymentSubmissionEmployeeEmploymentPayment payment, FPSEmploymentData employment)
        {
            // E is the starting value, so zero, negative and any value under 0.01 keep it, as does
            // any value that matches no band.
            payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked.E;

            if (employment.HoursWorked >= 0.01 && employment.HoursWorked < 16)
            {
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked.A;
            }
            else if (employment.HoursWorked >= 16 && employment.HoursWorked < 24)
            {
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked.B;
            }
            else if (employment.HoursWorked >= 24 && employment.HoursWorked < 30)
            {
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked.C;
            }
            else if (employment.HoursWorked >= 30)
            {
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked.D;
            }
        }

        /// <summary>
        /// Only W1 selects week numbering; M1 and every other unit select month numbering.
        /// </summary>
        private ItemChoiceType3 BuildTaxPeriodUnit(TaxPeriodUnit taxPeriodUnit)
        {
            switch (taxPeriodUnit)
            {
                case TaxPeriodUnit.W1:
                    return ItemChoiceType3.WeekNo;
                case TaxPeriodUnit.M1:
                    return ItemChoiceType3.MonthNo;
                default:
                    return ItemChoiceType3.MonthNo;
            }
        }

        /// <summary>
        /// Each known frequency has its own code. An unrecognised value falls back to MA, the same
        /// code as Annually.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq BuildPayFrequency(RTIPayFrequencyType frequency)
        {
            switch (frequency)
            {
                case RTIPayFrequencyType.Weekly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.W1;
                case RTIPayFrequencyType.Fortnightly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.W2;
                case RTIPayFrequencyType.FourWeekly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.W4;
                case RTIPayFrequencyType.Monthly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.M1;
                case RTIPayFrequencyType.Quarterly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.M3;
                case RTIPayFrequencyType.BiAnnually:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.M6;
                case RTIPayFrequencyType.Annually:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.MA;
                case RTIPayFrequencyType.OneOff:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.IO;
                case RTIPayFrequencyType.Irregular:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.IR;
                default:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq.MA;
            }
        }

        /// <summary>
        /// Returns null when there are no benefits data or the car list is empty, so no empty
        /// benefits block is produced. Otherwise each car becomes one output entry, in list order.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar[] BuildBenefits(FPSBenefitsData benefitsData)
        {
            if (benefitsData != null && benefitsData.CarData.Count > 0)
            {
                List<FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar> returnValue = new List<FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar>();
                foreach (FPSCarData car in benefitsData.CarData)
                {
                    // DateTime.MinValue stands for no end date, so AvailTo is flagged only when a
                    // real date is set. ID is flagged only when non-empty. Fuel is a direct
                    // numeric cast, so the input and output enums must share underlying values.
                    // Mileage is converted to decimal only for the IsNonNegative check.
                    returnValue.Add(new FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar
                    {
                        Amendment = car.Amendment ? FullPaymentSubmission_YesNoType.Yes : FullPaymentSubmission_YesNoType.No,
                        AvailTo = car.AvailableTo,
                        AvailFrom = car.AvailableFrom,
                        AvailToSpecified = car.AvailableTo != DateTime.MinValue,
                        CashEquiv = MonetaryCalculator.ToNearestPenny(car.CashEquivalent),
                        CO2 = this.BuildCO2(car),
                        FreeFuel = this.BuildFreeFuel(car.FreeFuel),
                        Fuel = (FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFuel)car.Fuel,
                        ID = car.ID,
                        IDSpecified = !string.IsNullOrEmpty(car.ID),
                        Make = car.Make,
                        Price = MonetaryCalculator.ToNearestPenny(car.Price),
                        FirstRegd = car.FirstRegd,
                        ZeroEmissionsMileage = car.ZeroEmissionsMileage,
                        ZeroEmissionsMileageSpecified = MonetaryCalculator.IsNonNegative((decimal)car.ZeroEmissionsMileage)
                    });
                }
                // A non-null array here always holds at least one car.
                return returnValue.ToArray();
            }
            return null;
        }
        
        /// <summary>
        /// Null input gives null, so no free fuel element is produced. Withdrawn is flagged only
        /// when it is not DateTime.MinValue; the cash equivalent is rounded to the penny.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFreeFuel BuildFreeFuel(FPSCarFreeFuelData freeFuelData)
        {
            if (freeFuelData != null)
            {
                return new FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFreeFuel
                {
                    CashEquiv = MonetaryCalculator.ToNearestPenny(freeFuelData.CashEquivalent),
                    Provided = freeFuelData.Provided,
                    Withdrawn = freeFuelData.Withdrawn,
                    WithdrawnSpecified = freeFuelData.Withdrawn != DateTime.MinValue
                };
            }
            return null;
        }

        /// <summary>
        /// Gives the CO2 figure as text when CO2Specified is set, and the literal "X" otherwise.
        /// </summary>
        private string BuildCO2(FPSCarData car)
        {
            if (car.CO2Specified)
                return car.CO2.ToString();
            else
                return "X";
        }

        /// <summary>
        /// Returns null unless IncludeStudentLoanRecovered is set, so the amount is left out
        /// entirely rather than sent as zero. The amount is rounded to a whole pound. The plan type
        /// is a direct cast from the input number, so its values must line up with the output enum,
        /// and it is always flagged.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecovered BuildStudentLoanRecovered(FPSEmploymentData employmentData)
        {
            if (employmentData.IncludeStudentLoanRecovered)
            {
                return new FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecovered
                {
                    Value = MonetaryCalculator.ToNearestWholePound(employmentData.StudentLoanRecovered),
                    PlanType = (FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecoveredPlanType)employmentData.StudentLoanPlanType,
                    PlanTypeSpecified = true
                };
            }
            else
            {
                return null;
            }
        }
    }
}
