/*
 * Builds FPSEmploymentData records from either the version 9 or the version 8 employment provider,
 * for an IteratingDataReader base. GetIterator hands over the provider's iterator, and
 * ReadDataItem copies the provider's properties into a new record, delegating starter, NIC,
 * trivial commutation, flexible drawdown and benefits parts to their own readers. Version 9 is
 * checked first and adds a few fields plus a newer benefits reader. After every record is built,
 * CalculateLiability adds PAYE and NIC totals from the copied figures, so those totals are derived
 * here rather than read from the provider.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Each constructor fills one provider field and leaves the other null, so each instance reads
    /// a single provider version.
    /// </summary>
    public class FPSEmploymentDataReader : IteratingDataReader<FPSEmploymentData>
    {
        public const string IncludeOldPayrollIDWithNoValue = "IncludeWithNoValue";
        private readonly IFPSEmploymentDataProvider9 _provider9;
        private readonly IFPSEmploymentDataProvider8 _provider8;

        public FPSEmploymentDataReader(IFPSEmploymentDataProvider9 provider)
        {
            _provider9 = provider;
        }

        public FPSEmploymentDataReader(IFPSEmploymentDataProvider8 provider)
        {
            _provider8 = provider;
        }

        /// <summary>
        /// Returns the iterator of whichever provider is set, checking version 9 first; with
        /// neither set it returns null.
        /// </summary>
        protected override IIterator1 GetIterator()
        {
           if(_provider9 != null)
            {
                return _provider9.Iterator;
            }
            if(_provider8 != null)
            {
                return _provider8.Iterator;
            }

            return null;
        }

        /// <summary>
        /// Version 9 is tested before version 8, matching GetIterator, so the iterator and the item
        /// data come from the same provider.
        /// </summary>
        protected override FPSEmploymentData ReadDataItem()
        {
            FPSEmploymentData result = null;
            if (_provider9 != null)
            {
                var provider = _provider9;
                // Against version 8 this branch also copies SPBPPaidTD, Class1ANICsYTD and
                // OffPayrollWorkerInd, and reads benefits through Benefits2.
                result = new FPSEmploymentData
                {
                    Starter = ReadStarterData(provider.StarterData2),
                    PayrollID = SetEmptyToNull(provider.PayrollID),
                    OldPayrollID = SetEmptyToNull(provider.OldPayrollID),
                    PayrollIDChanged = provider.IncludeOldPayrollID,
                    IrregularEmployment = provider.IrregularEmployment,
                    LeaveDate = FilterMinDateValue(provider.LeaveDate),
                    TotalTaxablePayTD = provider.TotalTaxablePayTD,
                    TotalTaxPaidTD = provider.TotalTaxPaidTD,
                    StudentLoansTD = provider.StudentLoansTD,
                    PostgradLoansTD = provider.PostGradLoansTD,
                    BACSHash = SetEmptyToNull(provider.BACSHash),
                    PaymentFrequency = provider.PaymentFrequency,
                    PaymentDate = provider.PaymentDate,
                    LateReason = provider.LateReason,
                    TaxPeriodUnit = provider.TaxPeriodUnit,
                    TaxPeriodNumber = provider.TaxPeriodNumber,
                    PaymentTaxPeriodsCovered = provider.PaymentTaxPeriodsCovered,
                    PaymentTaxPeriodsAdvanced = provider.PaymentTaxPeriodsAdvanced,
                    AggregatedEarnings = provider.AggregatedEarnings,
                    PaymentAfterLeaving = provider.PaymentAfterLeaving,
                    HoursWorked = provider.HoursWorked2,
                    TaxCode = provider.TaxCode,
                    TaxCodeBasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                    TaxCodeRegime = provider.TaxCodeRegime,
                    TaxablePay = provider.TaxablePay,
                    NonTaxOrNICPayment = provider.NonTaxOrNICPayment,
                    DeductionsFromNetPay = provider.DeductionsFromNetPay,
                    PayAfterStatutoryDeductions = provider.PayAfterStatutoryDeductions,
                    BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayroll,
                    EmployeePensionContributionsPaid = provider.EmployeePensionContributionsPaid,
                    ItemsSubjectToClass1NIC = provider.ItemsSubjectToClass1NIC,
                    EmployeePensionContributionsNotPaid = provider.EmployeePensionContributionsNotPaid,
                    StudentLoanRecovered = provider.StudentLoanRecovered,
                    IncludeStudentLoanRecovered = provider.IncludeStudentLoanRecovered,
                    StudentLoanPlanType = provider.StudentLoanPlanType,
                    PostgradLoanRecovered = provider.PostgradLoanRecovered,
                    IncludePostgradLoanRecovered = provider.IncludePostgradLoanRecovered,
                    TaxDeductedOrRefunded = provider.TaxDeductedOrRefunded,
                    SMPPaidTD = provider.SMPPaidTD,
                    SAPPaidTD = provider.SAPPaidTD,
                    SPPPaidTD = provider.SPPPaidTD,
                    ShPPPaidTD = provider.ShPPPaidTD,
                    SPBPPaidTD = provider.SPBPPaidTD,
                    EmployeePensionContributionsPaidYTD = provider.EmployeePensionContributionsPaidYTD,
                    EmployeePensionContributionsPaidYTDIsIncluded = provider.EmployeePensionContributionsPaidYTDIsIncluded,
                    EmployeePensionContributionsNotPaidYTD = provider.EmployeePensionContributionsNotPaidYTD,
                    EmployeePensionContributionsNotPaidYTDIsIncluded = provider.EmployeePensionContributionsNotPaidYTDIsIncluded,
                    DRincome = provider.DRincome,
                    Class1ANICsYTD = provider.Class1ANICsYTD,
                    NICData = ReadNICData(provider.NICData4),
                    DirectorNIMethod = provider.DirectorNIMethod,
                    DirectorWeekMonthAppointment = provider.DirectorWeekMonthAppointment,
                    OccPenInd = provider.OccPenInd,
                    OffPayrollWorkerInd = provider.OffPayrollWorkerInd,
                    OnStrike = provider.OnStrike,
                    PaymentToNonIndividual = provider.PaymentToNonIndividual,
                    UnpaidAbsence = provider.UnpaidAbsence,
                    BenefitsTaxedViaPayrollYTD = provider.BenefitsTaxedViaPayrollYTD,
                    TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                    FlexibleDrawdownData = ReadFlexibleDrawdownData(provider),
                    BenefitsData = ReadBenefitsData(provider)
                };
                // Class1ANICs is placed in NonSubmittedData rather than in the initializer; the
                // initializer does not set NonSubmittedData, so this writes into the object
                // FPSEmploymentData already holds there.
                result.NonSubmittedData.Class1ANICLiability = provider.Class1ANICs;
            }
            else if (_provider8 != null)
            {
                var provider = _provider8;
                // Same mapping as version 9 minus the version-9-only fields; those keep the
                // record's defaults.
                result = new FPSEmploymentData
                {
                    Starter = ReadStarterData(provider.StarterData2),
                    PayrollID = SetEmptyToNull(provider.PayrollID),
                    OldPayrollID = SetEmptyToNull(provider.OldPayrollID),
                    PayrollIDChanged = provider.IncludeOldPayrollID,
                    IrregularEmployment = provider.IrregularEmployment,
                    LeaveDate = FilterMinDateValue(provider.LeaveDate),
                    TotalTaxablePayTD = provider.TotalTaxablePayTD,
                    TotalTaxPaidTD = provider.TotalTaxPaidTD,
                    StudentLoansTD = provider.StudentLoansTD,
                    PostgradLoansTD = provider.PostGradLoansTD,
                    BACSHash = SetEmptyToNull(provider.BACSHash),
                    PaymentFrequency = provider.PaymentFrequency,
                    PaymentDate = provider.PaymentDate,
                    LateReason = provider.LateReason,
                    TaxPeriodUnit = provider.TaxPeriodUnit,
                    TaxPeriodNumber = provider.TaxPeriodNumber,
                    PaymentTaxPeriodsCovered = provider.PaymentTaxPeriodsCovered,
                    PaymentTaxPeriodsAdvanced = provider.PaymentTaxPeriodsAdvanced,
                    AggregatedEarnings = provider.AggregatedEarnings,
                    PaymentAfterLeaving = provider.PaymentAfterLeaving,
                    HoursWorked = provider.HoursWorked2,
                    TaxCode = provider.TaxCode,
                    TaxCodeBasisNonCumulative = provider.TaxCodeBasisNonCumulative,
                    TaxCodeRegime = provider.TaxCodeRegime,
                    TaxablePay = provider.TaxablePay,
                    NonTaxOrNICPayment = provider.NonTaxOrNICPayment,
                    DeductionsFromNetPay = provider.DeductionsFromNetPay,
                    PayAfterStatutoryDeductions = provider.PayAfterStatutoryDeductions,
                    BenefitsTaxedViaPayroll = provider.BenefitsTaxedViaPayroll,
                    EmployeePensionContributionsPaid = provider.EmployeePensionContributionsPaid,
                    ItemsSubjectToClass1NIC = provider.ItemsSubjectToClass1NIC,
                    EmployeePensionContributionsNotPaid = provider.EmployeePensionContributionsNotPaid,
                    StudentLoanRecovered = provider.StudentLoanRecovered,
                    IncludeStudentLoanRecovered = provider.IncludeStudentLoanRecovered,
                    StudentLoanPlanType = provider.StudentLoanPlanType,
                    PostgradLoanRecovered = provider.PostgradLoanRecovered,
                    IncludePostgradLoanRecovered = provider.IncludePostgradLoanRecovered,
                    TaxDeductedOrRefunded = provider.TaxDeductedOrRefunded,
                    SMPPaidTD = provider.SMPPaidTD,
                    SAPPaidTD = provider.SAPPaidTD,
                    SPPPaidTD = provider.SPPPaidTD,
                    ShPPPaidTD = provider.ShPPPaidTD,
                    EmployeePensionContributionsPaidYTD = provider.EmployeePensionContributionsPaidYTD,
                    EmployeePensionContributionsPaidYTDIsIncluded = provider.EmployeePensionContributionsPaidYTDIsIncluded,
                    EmployeePensionContributionsNotPaidYTD = provider.EmployeePensionContributionsNotPaidYTD,
                    EmployeePensionContributionsNotPaidYTDIsIncluded = provider.EmployeePensionContributionsNotPaidYTDIsIncluded,
                    DRincome = provider.DRincome,
                    NICData = ReadNICData(provider.NICData4),
                    DirectorNIMethod = provider.DirectorNIMethod,
                    DirectorWeekMonthAppointment = provider.DirectorWeekMonthAppointment,
                    OccPenInd = provider.OccPenInd,
                    OnStrike = provider.OnStrike,
                    PaymentToNonIndividual = provider.PaymentToNonIndividual,
                    UnpaidAbsence = provider.UnpaidAbsence,
                    BenefitsTaxedViaPayrollYTD = provider.BenefitsTaxedViaPayrollYTD,
                    TrivialCommutationPaymentData = ReadTrivialCommutationData(provider),
                    FlexibleDrawdownData = ReadFlexibleDrawdownData(provider),
                    BenefitsData = ReadBenefitsData(provider)
                };
            }
            // Runs on either branch's result, after NICData has been filled, because the NIC total
            // is summed from those entries.
            CalculateLiability(result);
            return result;
        }

        /// <summary>
        /// The overloads for versions 9 and 8 have identical bodies; each is a separate method
        /// because the provider interfaces are different types.
        /// </summary>
        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IFPSEmploymentDataProvider9 provider)
        {
            return new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments).ReadData();
        }

        private List<FPSTrivialCommutationPaymentData> ReadTrivialCommutationData(IFPSEmploymentDataProvider8 provider)
        {
            return new FPSTrivialCommutationPaymentDataReader(provider.TrivialCommutationPayments).ReadData();
        }

        private FPSFlexibleDrawdownData ReadFlexibleDrawdownData(IFPSEmploymentDataProvider9 provider)
        {
            return new FPSFlexibleDrawdownDataReader(provider.FlexibleDrawDown2).ReadData();
        }

        private FPSFlexibleDrawdownData ReadFlexibleDrawdownData(IFPSEmploymentDataProvider8 provider)
        {
            return new FPSFlexibleDrawdownDataReader(provider.FlexibleDrawDown2).ReadData();
        }

        /// <summary>
        /// Both versions read starter data through the same 2020 reader from StarterData2.
        /// </summary>
        private FPSEmploymentStarterData ReadStarterData(IFPSEmploymentStarterDataProvider2 provider)
        {
            return new FPSEmploymentStarterDataReader_2020(provider).ReadData();
        }

        private List<NicData> ReadNICData(IFPSNicDataProvider4 provider)
        {
            return new FPSNICDataReader(provider).ReadData();
        }

        /// <summary>
        /// Version 9 uses the 2021 benefits reader on Benefits2, while version 8 uses the older
        /// reader on Benefits.
        /// </summary>
        private FPSBenefitsData ReadBenefitsData(IFPSEmploymentDataProvider9 provider)
        {
            return new FPSEmploymentBenefitsDataReader2021(provider.Benefits2).ReadData();
        }

        private FPSBenefitsData ReadBenefitsData(IFPSEmploymentDataProvider8 provider)
        {
            return new FPSEmploymentBenefitsDataReader(provider.Benefits).ReadData();
        }

        /// <summary>
        /// PAYE liability is tax plus both loan recoveries: 120.00 tax, 15.00 student loan and 6.00
        /// postgraduate loan give 141.00.
        /// </summary>
        private static void CalculateLiability(FPSEmploymentData employmentData)
        {
            employmentData.PAYELiability = employmentData.TaxDeductedOrRefunded + employmentData.StudentLoanRecovered + employmentData.PostgradLoanRecovered;
            // Each NIC entry adds its employer and employee amounts with +=: entries (50, 40) and
            // (10, 8) add 108 to whatever NICLiability held before the loop.
            foreach (var nicData in employmentData.NICData)
            {
                employmentData.NICLiability += nicData.TotalEmpNIC + nicData.EmpeeContribns;
            }
        }
    }
}
