/*
 * Turns one employee's FPSEmploymentData into the FullPaymentSubmissionEmployeeEmploymentPayment
 * object for the 2020 full payment submission. Build rounds the money fields first. It then fills
 * most of the result in a single object initializer, calling the private helpers for tax code,
 * student loan, trivial commutation, flexible drawdown, car benefits, pay frequency and period
 * unit. After that it changes the finished object through BuildLateReason and BuildHoursWorked.
 * Most optional values are paired with a Specified flag that the code sets from the input, so a
 * value can be assigned while marked not specified. ExtractRegime writes the regime it strips from
 * the tax code onto the employment object, and BuildTaxCode reads it back from there.
 */
using ESubs.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using FPS;

namespace ESubs.Model
{
    /// <summary>
    /// Holds no fields, so one instance can build payments for any number of employees in any
    /// order.
    /// </summary>
    public class FPSEmploymentPaymentBuilder_2020 : IFPSEmploymentPaymentBuilder
    {
        /// <summary>
        /// Build an object model representing the employment payment details
        /// for an employee.
        /// </summary>
        /// <param name="employment"></param>
        /// <param name="gender"></param>
        /// <returns></returns>
        public FullPaymentSubmissionEmployeeEmploymentPayment Build(FPSEmploymentData employment, FullPaymentSubmissionEmployeeEmployeeDetailsGender gender)
        {
            // Round all currency fields to nearest penny
            decimal taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);
            decimal nonTaxOrNicPmt = MonetaryCalculator.ToNearestPenny(employment.NonTaxOrNICPayment);
            decimal deduction = MonetaryCalculator.ToNearestPenny(employment.DeductionsFromNetPay);
            decimal payAfterStatDeduct = MonetaryCalculator.ToNearestPenny(employment.PayAfterStatutoryDeductions);
            decimal benefitsTaxedByEmployer = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayroll);
            decimal empPenContribnsPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaid);
            decimal itemsSubjectToClass1NIC = MonetaryCalculator.ToNearestPenny(employment.ItemsSubjectToClass1NIC);
            decimal employeePensionContributionsNotPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaid);
            decimal sappPaidTD = MonetaryCalculator.ToNearestPenny(employment.SAPPaidTD);
            decimal sppPaidTD = MonetaryCalculator.ToNearestPenny(employment.SPPPaidTD);
            decimal shppPaidTD = MonetaryCalculator.ToNearestPenny(employment.ShPPPaidTD);
            decimal smpPaidTD = MonetaryCalculator.ToNearestPenny(employment.SMPPaidTD);
            decimal drIncome = MonetaryCalculator.ToNearestPenny(employment.DRincome);
            // Postgraduate loan is rounded with ToNearestWholePound rather than ToNearestPenny, in
            // the same way BuildStudentLoanRecovered treats the student loan value.
            decimal postgradLoanRecovered = MonetaryCalculator.ToNearestWholePound(employment.PostgradLoanRecovered);

            // Fields whose Specified flag is set to true are marked even when the value is zero.
            // BenefitsTaxedViaPayroll is marked only when non-zero, and DRincome only when above
            // zero, so a DRincome of -5.00 is held but unmarked. SMPYTD is marked for gender F
            // when IsNonNegative passes and for M only when AtLeastAPenny passes; any other gender
            // leaves it unmarked. The C1ANIC termination fields are never marked. Tax period
            // number and periods covered are stored as strings, and TaxDeductedOrRefunded is
            // rounded inline with no Specified flag.
            FullPaymentSubmissionEmployeeEmploymentPayment payment = new FullPaymentSubmissionEmployeeEmploymentPayment
            {
                BacsHashCode = employment.BACSHash,
                PayFreq = BuildPayFrequency(employment.PaymentFrequency),
                PmtDate = employment.PaymentDate,
                ItemElementName = BuildTaxPeriodUnit(employment.TaxPeriodUnit),
                Item = employment.TaxPeriodNumber.ToString(),
                PeriodsCovered = employment.PaymentTaxPeriodsCovered.ToString(),
                AggregatedEarningsSpecified = employment.AggregatedEarnings,
                PmtAfterLeavingSpecified = employment.PaymentAfterLeaving,
                TaxCode = BuildTaxCode(employment),
                TaxablePay = taxablePay,
                NonTaxOrNICPmt = nonTaxOrNicPmt,
                NonTaxOrNICPmtSpecified = true,
                DednsFromNetPay = deduction,
                DednsFromNetPaySpecified = true,
                PayAfterStatDedns = payAfterStatDeduct,
                PayAfterStatDednsSpecified = true,
                BenefitsTaxedViaPayroll = benefitsTaxedByEmployer,
                BenefitsTaxedViaPayrollSpecified = benefitsTaxedByEmployer != 0.00m,
                C1ANICterminationSpecified = false,
                C1ANICterminationYTDSpecified = false,
                EmpeePenContribnsPaid = empPenContribnsPaid,
                EmpeePenContribnsPaidSpecified = true,
                ItemsSubjectToClass1NIC = itemsSubjectToClass1NIC,
                ItemsSubjectToClass1NICSpecified = true,
                EmpeePenContribnsNotPaid = employeePensionContributionsNotPaid,
                EmpeePenContribnsNotPaidSpecified = true,
                StudentLoanRecovered = BuildStudentLoanRecovered(employment),
                PostgradLoanRecovered = postgradLoanRecovered,
                PostgradLoanRecoveredSpecified = employment.IncludePostgradLoanRecovered,
                TaxDeductedOrRefunded = MonetaryCalculator.ToNearestPenny(employment.TaxDeductedOrRefunded),
                SMPYTD = smpPaidTD,
                SMPYTDSpecified = (gender == FullPaymentSubmissionEmployeeEmployeeDetailsGender.F && MonetaryCalculator.IsNonNegative(smpPaidTD)) || (gender == FullPaymentSubmissionEmployeeEmployeeDetailsGender.M && MonetaryCalculator.AtLeastAPenny(smpPaidTD)),
                SAPYTD = sappPaidTD,
                SAPYTDSpecified = MonetaryCalculator.IsNonNegative(sappPaidTD),
                SPPYTD = sppPaidTD,
                SPPYTDSpecified = MonetaryCalculator.IsNonNegative(sppPaidTD),
                ShPPYTD = shppPaidTD,
                ShPPYTDSpecified = MonetaryCalculator.IsNonNegative(shppPaidTD),
                OnStrikeSpecified = employment.OnStrike,
                UnpaidAbsenceSpecified = employment.UnpaidAbsence,
                TrivialCommutationPayment = BuildTrivialCommutationPayments(employment),
                FlexibleDrawdown = BuildFlexibleDrawdown(employment),
                Benefits = BuildBenefits(employment.BenefitsData),
                DRincome = drIncome,
                DRincomeSpecified = (drIncome > 0.00m)
            };

            // Late reason and hours band are set after construction because both helpers take the
            // finished payment; each writes only its own fields, so their relative order does not
            // change the result.
            BuildLateReason(payment, employment.LateReason);

            BuildHoursWorked(payment, employment);

            return payment;
        }

        /// <summary>
        /// Maps the integer codes 1 to 8 onto the members _1 to _8 and marks the value specified;
        /// 0, negative numbers and 9 or above all reach the default branch, which clears the flag
        /// and leaves LateReason at its default.
        /// </summary>
        private void BuildLateReason(FullPaymentSubmissionEmployeeEmploymentPayment payment, int lateReason)
        {
            // Set before the switch so each matched case only has to assign the enum; the shared
            // default/0 branch is the only place that turns it back off.
            payment.LateReasonSpecified = true;
            switch (lateReason)
            {
                default:
                case 0:
                    payment.LateReasonSpecified = false;
                    break;
                case 1:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._1;
                    break;
                case 2:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._2;
                    break;
                case 3:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._3;
                    break;
                case 4:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._4;
                    break;
                case 5:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._5;
                    break;
                case 6:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._6;
                    break;
                case 7:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._7;
                    break;
                case 8:
                    payment.LateReason = FullPaymentSubmissionEmployeeEmploymentPaymentLateReason._8;
                    break;

            }
        }
        
        /// <summary>
        /// Returns an empty array, never null, when the input list is null or empty. Each entry
        /// takes its type from GetTrivialCommutationType and its value rounded with
        /// ToNearestWholePound. Entries are not deduplicated by type, so two entries of the same
        /// type both count toward the cap.
        /// </summary>
        private FPS.FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment[] BuildTrivialCommutationPayments(ESubs.Model.Interfaces.FPSEmploymentData employment)
        {
            List<FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment> trivComms = new List<FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment>();

            if (employment.TrivialCommutationPaymentData != null)
            {
                // Trivial Commutation payment can record up to the number of payment types
                int maximumNumberOfSpecifiedCharges = Enum.GetValues(typeof(FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType)).Length;

                foreach (FPSTrivialCommutationPaymentData data in employment.TrivialCommutationPaymentData)
                {
                    // Extra entries are skipped rather than ending the loop, so the rest of the
                    // list is still walked but nothing more is added.
                    if (trivComms.Count < maximumNumberOfSpecifiedCharges)
                    {
                        trivComms.Add(
                            new FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment
                            {
                                type = GetTrivialCommutationType(data.PaymentType),
                                Value = MonetaryCalculator.ToNearestWholePound(data.Value)
                            }
                        );
                    }
                }
            }

            return trivComms.ToArray();
        }


        /// <summary>
        /// Returns null when there is no drawdown data or none of its three flags is set. Otherwise
        /// all three yes-type fields are set to Y, and each one's Specified flag copies its input
        /// flag; with only PensionDeathBenefit true, just that field is marked. Once the object
        /// exists, the taxable and non-taxable amounts are always marked specified, even when zero.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown BuildFlexibleDrawdown(ESubs.Model.Interfaces.FPSEmploymentData employment)
        {
            if (employment.FlexibleDrawdownData != null)
            {
                ESubs.Model.Interfaces.FPSFlexibleDrawdownData data = employment.FlexibleDrawdownData;
                if (data.FlexiblyAccessingPensionRights || data.PensionDeathBenefit || data.SeriousIllHealthLumpSum)
                {
                    // Round all currency fields to nearest penny
                    decimal taxable = MonetaryCalculator.ToNearestPenny(data.TaxablePayment);
                    decimal nonTaxable = MonetaryCalculator.ToNearestPenny(data.NonTaxablePayment);

                    return new FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown
                    {
                        FlexiblyAccessingPensionRights = FullPaymentSubmission_YesType.Y,
                        FlexiblyAccessingPensionRightsSpecified = data.FlexiblyAccessingPensionRights,
                        PensionDeathBenefit = FullPaymentSubmission_YesType.Y,
                        PensionDeathBenefitSpecified = data.PensionDeathBenefit,
                        SeriousIllHealthLumpSum = FullPaymentSubmission_YesType.Y,
                        SeriousIllHealthLumpSumSpecified = data.SeriousIllHealthLumpSum,
                        TaxablePayment = taxable,
                        TaxablePaymentSpecified = true,
                        NontaxablePayment = nonTaxable,
                        NontaxablePaymentSpecified = true
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Type2 and Type3 map to _2 and _3; Type1 and any other value reach _1 through the default
        /// branch.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(TrivialCommutationPaymentType trivialCommutationPaymentType)
        {
            switch (trivialCommutationPaymentType)
            {
                case TrivialCommutationPaymentType.Type2:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType._2;

                case TrivialCommutationPaymentType.Type3:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType._3;

                default:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType._1;
            }
        }

        /// <summary>
        /// The NI to NT swap is an exact, case-sensitive match made before the regime prefix is
        /// stripped, so SNI becomes NI, not NT. ExtractRegime must run before the initializer
        /// because TaxRegime is read from employment.TaxCodeRegime, which ExtractRegime may have
        /// just set. For example, S100L gives Value 100L and TaxRegime S. An empty regime is sent
        /// as null.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode BuildTaxCode(ESubs.Model.Interfaces.FPSEmploymentData employment)
        {
            string taxCode = employment.TaxCode;
            if (taxCode == "NI")
                taxCode = "NT";

            taxCode = ExtractRegime(employment, taxCode);

            return new FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode
            {
                Value = taxCode,
                BasisNonCumulativeSpecified = employment.TaxCodeBasisNonCumulative,
                TaxRegime = string.IsNullOrEmpty(employment.TaxCodeRegime) ? null : employment.TaxCodeRegime
            };
        }

        /// <summary>
        /// Strips one leading S or C in either case and stores the matching upper-case regime, so
        /// c100L returns 100L and sets the regime to C, and a lone S returns an empty string. Null,
        /// empty or unprefixed codes come back unchanged, and the regime stays as it was, so a
        /// value set by an earlier call remains.
        /// </summary>
        private static string ExtractRegime(FPSEmploymentData employment, string taxCode)
        {
            if (!string.IsNullOrEmpty(taxCode))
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
        /// Configure the payment to represent the correct hours worked,
        /// using the HoursWorked property of the employment data.
        /// Anything below 0.01 hours is recorded as the irregular hours band.
        /// </summary>
        /// <param name="payment"></param>
        /// <param name="employment"></param>
        private void BuildHoursWorked(FullPaymentSubmissionEmployeeEmploymentPayment payment, ESubs.Model.Interfaces.FPSEmploymentData employment)
        {
            // _5 is the fallback for any value no range below matches. Lower bounds are inclusive
            // and upper bounds exclusive, so 15.99 gives _1, 16 gives _2, 24 gives _3, and 30 or
            // more gives _4.
            payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked._5;


            if (employment.HoursWorked >= 0.01 && employment.HoursWorked < 16)
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked._1;

            else if (employment.HoursWorked >= 16 && employment.HoursWorked < 24)
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked._2;

            else if (employment.HoursWorked >= 24 && employment.HoursWorked < 30)
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked._3;

            else if (employment.HoursWorked >= 30)
                payment.HoursWorked = FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked._4;


        }

         /// <summary>
         /// Only Month maps to Month; Week and every other unit value produce Week.
         /// </summary>
         private ItemChoiceType3 BuildTaxPeriodUnit(TaxPeriodUnit taxPeriodUnit)
        {
            switch (taxPeriodUnit)
            {
                case TaxPeriodUnit.Month:
                    return ItemChoiceType3.Month;
                case TaxPeriodUnit.Week:
                    return ItemChoiceType3.Week;
                default:
                    return ItemChoiceType3.Week;
            }
        }

        /// <summary>
        /// Each listed frequency maps to its own member; an unlisted value falls back to _6, the
        /// same member as Daily, so the two cannot be told apart in the output.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq BuildPayFrequency(RTIPayFrequencyType frequency)
        {
            switch (frequency)
            {
                case RTIPayFrequencyType.Four_Week:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._0;
                case RTIPayFrequencyType.Fortnightly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._1;
                case RTIPayFrequencyType.Monthly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._2;
                case RTIPayFrequencyType.Quarterly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._3;
                case RTIPayFrequencyType.Weekly:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._4;
                case RTIPayFrequencyType.Annual:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._5;
                case RTIPayFrequencyType.Daily:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._6;
                case RTIPayFrequencyType.Quinquennial:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._7;
                case RTIPayFrequencyType.OtherIrregular:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._8;
                default:
                    return FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq._6;
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when there is no benefits data or the car list is
        /// empty. CarData must be non-null whenever benefitsData is, because its Count is read
        /// directly. One output car is built for each input car, in list order.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar[] BuildBenefits(FPSBenefitsData benefitsData)
        {
            if (benefitsData != null && benefitsData.CarData.Count > 0)
            {
                List<FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar> benefits =
                    new List<FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar>();

                foreach (FPSCarData car in benefitsData.CarData)
                {
                    // Amendment is compared with true, so any other value gives N. AvailTo is
                    // always assigned but is marked specified only when it is not
                    // DateTime.MinValue, while AvailFrom has no such check. Fuel is a direct
                    // numeric enum cast, so both fuel enums must keep matching underlying values.
                    // ID is marked only when non-empty. Cash equivalent and price are rounded to
                    // the penny.
                    benefits.Add(new FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar()
                    {
                        Amendment = car.Amendment == true ? FullPaymentSubmission_YesNoType.Y : FullPaymentSubmission_YesNoType.N,
                        AvailTo = car.AvailableTo,
                        AvailFrom = car.AvailableFrom,
                        AvailToSpecified = car.AvailableTo != DateTime.MinValue,
                        CashEquiv = MonetaryCalculator.ToNearestPenny(car.CashEquivalent),
                        CO2 = BuildCO2(car),
                        FreeFuel = BuildFreeFuel(car.FreeFuel),
                        Fuel = (FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFuel)car.Fuel,
                        ID = car.ID,
                        IDSpecified = !string.IsNullOrEmpty(car.ID),
                        Make = car.Make,
                        Price = MonetaryCalculator.ToNearestPenny(car.Price)
                    });
                }

                return benefits.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Returns null without free fuel data; otherwise DateTime.MinValue in Withdrawn serves as
        /// the no-date marker and leaves the withdrawn date unmarked.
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
        /// Returns the CO2 number as text when the car marks it specified, otherwise the literal X.
        /// </summary>
        private string BuildCO2(FPSCarData car)
        {
            if (car.CO2Specified)
                return car.CO2.ToString();

            return "X";
        }

        /// <summary>
        /// Returns null unless IncludeStudentLoanRecovered is set, so a zero value can still be
        /// sent when the flag is true. The plan type is a direct numeric enum cast, so the source
        /// and output plan enums must share underlying values.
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

            return null;
        }
    }
}
