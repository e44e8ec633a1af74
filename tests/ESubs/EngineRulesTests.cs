/*
 * Unit tests that drive engine components directly with hand-built data: the FPS
 * employer-reference and final-submission validators, the EPS and EYU payment builders, the
 * submission form category, and the summary and submission logs kept in XML files. The validators
 * write into a shared ValidationResults whose Errors build up across calls, so each test checks
 * the count after a run of calls. The two log tests use a temporary file named with a new GUID and
 * delete it in a finally block, even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ESubs.Model;
using ESubs.Model.Interfaces;
using FPS;
using Xunit;

namespace Tests.ESubs
{
    public class FPSEmployerReferencesValidatorTests
    {
        [Fact]
        public void NonPAYEReferenceMustPassTheCheckDigitWhenThereIsOne()
        {
            var validator = new FPSEmployerReferencesValidator_2017(new UTRValidator());
            var results = new ValidationResults();

            // The UARN reference and the empty EmpRefs feed the same results, so the Single below
            // also proves that neither of these two calls added an error.
            validator.Validate(new FullPaymentSubmissionEmpRefs { Item = "1123456789", ItemElementName = ItemChoiceType.UARN }, null, results);
            validator.Validate(new FullPaymentSubmissionEmpRefs(), null, results);
            Assert.Empty(results.Errors);

            // This Scn reference differs from the accepted UARN one only in its first digit, and
            // must give exactly one error whose description names SCN.
            validator.Validate(new FullPaymentSubmissionEmpRefs { Item = "2123456789", ItemElementName = ItemChoiceType.Scn }, null, results);
            Assert.Contains("SCN", Assert.Single(results.Errors).Description);
        }
    }

    public class FPSFinalSubmissionValidatorTests
    {
        [Fact]
        public void CeasedSchemeNeedsADateThatIsNotInTheFuture()
        {
            var validator = new FPSFinalSubmissionValidator();
            var results = new ValidationResults();

            // A ceased scheme dated today passes, so a date equal to today does not count as being
            // in the future.
            validator.Validate(new FullPaymentSubmissionFinalSubmission { BecauseSchemeCeasedSpecified = true, DateSchemeCeased = DateTime.Today, DateSchemeCeasedSpecified = true }, results);
            Assert.Empty(results.Errors);

            // One call has the ceased flag but no date, the other has tomorrow's date but no flag;
            // together they must leave exactly two errors.
            validator.Validate(new FullPaymentSubmissionFinalSubmission { BecauseSchemeCeasedSpecified = true }, results);
            validator.Validate(new FullPaymentSubmissionFinalSubmission { DateSchemeCeased = DateTime.Today.AddDays(1), DateSchemeCeasedSpecified = true }, results);
            Assert.Equal(2, results.Errors.Count);
        }
    }

    public class PaymentBuilderTests
    {
        [Fact]
        public void AFinalEPSKeepsTheAmountsRecoveredInItsPeriod()
        {
            var eps = new EPSData { FinalSubmission = { FinalSubmissionForYear = true }, PaymentData = new EPSPaymentData { SMPRecovered = 250 } };

            // IsType fails unless a final EPS is built as the per-period payment type, and casts
            // it so that SMPRecovered can be read.
            var payment = Assert.IsType<RTI.RTIEmployerPaymentSummaryPaymentForPeriod>(new EPSPaymentBuilder_2013().Build(eps));

            Assert.Equal(250m, payment.SMPRecovered);
        }

        [Fact]
        public void AnEYUReportsASeriousIllHealthLumpSumPaidAlone()
        {
            // The 2019, 2020 and 2021 builders get the same data, so any one of them that drops
            // the lump-sum flag or the taxable payment fails the test.
            foreach (var builder in new IEYUEmploymentPaymentBuilder[] { new EYUEmploymentPaymentBuilder_2019(), new EYUEmploymentPaymentBuilder_2020(), new EYUEmploymentPaymentBuilder_2021() })
            {
                var employment = new EYUEmploymentData { FlexibleDrawdownData = new FPSFlexibleDrawdownData { SeriousIllHealthLumpSum = true, TaxablePayment = 1000 } };

                var drawdown = builder.Build(employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender.F).FlexibleDrawdown;

                Assert.True(drawdown.SeriousIllHealthLumpSumSpecified);
                Assert.Equal(1000m, drawdown.TaxablePayment);
            }
        }

        [Fact]
        public void A2014EYUSendsMaternityPayOnlyWhereItChanges()
        {
            var builder = new EYUEmploymentPaymentBuilder_2014();

            // Empty data gives no SMP element, while a negative SMP is still sent with its sign.
            Assert.False(builder.Build(new EYUEmploymentData(), EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender.M).SMPSpecified);
            var payment = builder.Build(new EYUEmploymentData { SMP = -120 }, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender.F);
            Assert.True(payment.SMPSpecified);
            Assert.Equal(-120m, payment.SMP);
        }
    }

    public class SubmissionDataTests
    {
        [Fact]
        public void ALeaverOrP46FormIsInThePAYECategory()
        {
            foreach (var formType in new[] { OutgoingFormType.P45Leaver, OutgoingFormType.P46 })
            {
                // SubmissionData is built with null data; only FormType is set before FormCategory
                // is read.
                Assert.Equal(SageMessageCategory.PAYE, new SubmissionData(null, new Configuration()) { FormType = formType }.FormCategory);
            }
        }
    }

    public class SummaryLogManagerTests
    {
        [Fact]
        public void FPSReplacesTheYearToDateFiguresAndEYUCorrectionsAreAddedToThem()
        {
            // A fresh GUID file name keeps each run from reading another run's log.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var manager = new SummaryLogManager { LogFilePath = path };
            var employment = new FPSEmploymentData
            {
                PayrollID = "P1",
                TotalTaxablePayTD = 1000,
                NICData = { new NicData { TableLetter = RTINicTableLetter2.A, EmpeeContribnsYTD = 50 } },
                TrivialCommutationPaymentData = new List<FPSTrivialCommutationPaymentData> { new FPSTrivialCommutationPaymentData { PaymentType = TrivialCommutationPaymentType.B, Value = 10 } }
            };
            var fps = new FPSData { Employees = { new FPSEmployeeData { EmployeeReference = 7, Employments = { employment } } } };
            try
            {
                manager.AddOrUpdateFPSSummary(fps);
                employment.TotalTaxablePayTD = 1500;
                // The second FPS, with 1500, must replace the recorded year-to-date total rather
                // than add to it, while the trivial commutation value of 10 is recorded twice,
                // giving the 20 checked below.
                manager.AddOrUpdateFPSSummary(fps);

                var eyu = new EYUData { Employees = { new EYUEmployeeData { EmployeeReference = 7, Employments = { new EYUEmploymentData
                {
                    PayrollID = "P1",
                    TaxablePay = -100,
                    NICData = { new NicData { TableLetter = RTINicTableLetter2.A, EmpeeContribnsYTD = -5 }, new NicData { TableLetter = RTINicTableLetter2.M, EmpeeContribnsYTD = 3 } }
                } } } } };
                // The EYU corrections are added to the totals: 1500 - 100 = 1400, table A's
                // contributions 50 - 5 = 45, and table M, which has no FPS entry, is added as 3.
                manager.AddOrUpdateFPSSummary(eyu);

                // A new manager reads the same path, so the figures must have been saved to the
                // file, not just held in memory.
                var summary = new SummaryLogManager { LogFilePath = path }.GetFPSSummary(7, "P1", DateTime.Today);
                Assert.Equal(1400, summary.TotalTaxablePayTD);
                Assert.Equal(20, summary.TrivialCommutationPaymentData[0].Value);
                Assert.Equal(new[] { 45d, 3d }, summary.NICData.ConvertAll(n => n.EmpeeContribnsYTD));
                // A date a year earlier finds no summary for the same employee and payroll ID.
                Assert.Null(manager.GetFPSSummary(7, "P1", DateTime.Today.AddYears(-1)));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    public class SubmissionLogManagerTests
    {
        /// <summary>
        /// The log file is locked by another user while the log is opened: the next submission saved does not
        /// overwrite the entries the file holds.
        /// </summary>
        [Fact]
        public void ALogLockedWhenItIsOpenedIsNotOverwritten()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            new SubmissionLogManager(new XmlFileHandlerPlainText()) { LogFilePath = path }.UpdateSubmission(new SubmissionStateData { SubmissionGUID = "1" });
            try
            {
                SubmissionLogManager log;
                // The file is held with FileShare.None while the manager is built, so its reading
                // of the log fails; the stream is closed again before the manager saves.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    log = new SubmissionLogManager(new XmlFileHandlerPlainText()) { LogFilePath = path };
                }
                // Saving submission "2" after the failed read must leave the file holding only
                // "1", read back through a new manager.
                log.UpdateSubmission(new SubmissionStateData { SubmissionGUID = "2" });

                var saved = new SubmissionLogManager(new XmlFileHandlerPlainText()) { LogFilePath = path }.LogEntries;
                Assert.Equal("1", Assert.Single(saved).SubmissionGUID);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
