using System;
using System.Collections.Generic;
using System.IO;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.Model.Mailbox;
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

            validator.Validate(new FullPaymentSubmissionEmpRefs { Item = "1123456789", ItemElementName = ItemChoiceType.UARN }, null, results);
            validator.Validate(new FullPaymentSubmissionEmpRefs(), null, results);
            Assert.Empty(results.Errors);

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

            validator.Validate(new FullPaymentSubmissionFinalSubmission { BecauseSchemeCeasedSpecified = true, DateSchemeCeased = DateTime.Today, DateSchemeCeasedSpecified = true }, results);
            Assert.Empty(results.Errors);

            validator.Validate(new FullPaymentSubmissionFinalSubmission { BecauseSchemeCeasedSpecified = true }, results);
            validator.Validate(new FullPaymentSubmissionFinalSubmission { DateSchemeCeased = DateTime.Today.AddDays(1), DateSchemeCeasedSpecified = true }, results);
            Assert.Equal(2, results.Errors.Count);
        }
    }

    public class SummaryLogManagerTests
    {
        [Fact]
        public void FPSReplacesTheYearToDateFiguresAndEYUCorrectionsAreAddedToThem()
        {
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
                manager.AddOrUpdateFPSSummary(fps);

                var eyu = new EYUData { Employees = { new EYUEmployeeData { EmployeeReference = 7, Employments = { new EYUEmploymentData
                {
                    PayrollID = "P1",
                    TaxablePay = -100,
                    NICData = { new NicData { TableLetter = RTINicTableLetter2.A, EmpeeContribnsYTD = -5 }, new NicData { TableLetter = RTINicTableLetter2.M, EmpeeContribnsYTD = 3 } }
                } } } } };
                manager.AddOrUpdateFPSSummary(eyu);

                var summary = new SummaryLogManager { LogFilePath = path }.GetFPSSummary(7, "P1", DateTime.Today);
                Assert.Equal(1400, summary.TotalTaxablePayTD);
                Assert.Equal(20, summary.TrivialCommutationPaymentData[0].Value);
                Assert.Equal(new[] { 45d, 3d }, summary.NICData.ConvertAll(n => n.EmpeeContribnsYTD));
                Assert.Null(manager.GetFPSSummary(7, "P1", DateTime.Today.AddYears(-1)));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    public class MailActionerTests
    {
        [Fact]
        public void AppliedNoticeIsLoggedAndARefusedOneCarriesTheClientsError()
        {
            var mail = new SL1MailItem { ID = 4, Surname = "Smith", Forename1 = "Ann", NINumber = "AB123456C", LoanStartDate = new DateTime(2021, 4, 6) };
            var applied = new MailActionResult(mail);
            new SL1Actioner().Action(new NotificationData(null), applied);

            Assert.True(applied.Success);
            Assert.Equal("Ann Smith", applied.LogEntry.Fullname);
            Assert.Equal(12, applied.LogEntry.EmployeeReference);
            Assert.True(applied.LogEntry.LoanStartDateSpecified);

            var refused = new MailActionResult(mail);
            new SL1Actioner().Action(new NotificationData("IActionErrEmployeeNotFound1"), refused);

            Assert.False(refused.Success);
            Assert.Null(refused.LogEntry);
            Assert.Equal("Employee not found", refused.ErrorDescription);
        }

        private class NotificationData : IIncomingNotificationData, IIncomingNotificationAction, ISL1Action2, IIncomingNotifActionError
        {
            private readonly string _error;

            public NotificationData(string error) { _error = error; }

            public bool Actions(ref string interfaceName) { return interfaceName == "ISL1Action2"; }
            public IIncomingNotificationAction GetActioner(ref string interfaceName) { return this; }

            public bool Action(ref IIncomingNotifActionErrorReceiver errorReceiver)
            {
                if (_error == null) return true;
                var name = _error;
                IIncomingNotifActionError error = this;
                if (errorReceiver.Receives(ref name)) errorReceiver.Apply(ref name, ref error);
                return false;
            }

            public string ActionedBy { get { return "payroll"; } }
            public DateTime DateOfBirth { get { return new DateTime(1980, 1, 2); } }
            public long Reference { get { return 12; } }
            public string Description { get; set; }
            public string Forenames { get; set; }
            public string NiNumber { get; set; }
            public string Surname { get; set; }
            public string Title { get; set; }
            public DateTime EffectiveDate { get; set; }
            public DateTime SLStartDate { get; set; }
            public int PlanType { get; set; }
        }
    }
}
