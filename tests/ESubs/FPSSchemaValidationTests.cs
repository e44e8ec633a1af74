/*
 * Builds one full payment submission from host data through the component factory's submitter,
 * then checks the single validation error caused by a malformed employee postcode. BuildForm fills
 * in the employer, the credentials and one employee with one monthly employment; only the postcode
 * changes. It returns the arguments passed by the submitter's BuildFormComplete event. The handler
 * is attached before BuildForm is called and the result is read right after, so the test relies on
 * the event firing before BuildForm returns; otherwise the result is null.
 */
using System;
using ESubs.Model;
using ESubs.Model.Interfaces;
using Xunit;

namespace Tests.ESubs
{
    /// <summary>
    /// An FPS built by the engine from the host's data, as the submitter builds it, and checked by
    /// its form validator against the year's schema resource.
    /// </summary>
    public class FPSSchemaValidationTests
    {
        [Fact]
        public void MalformedPostcodeGetsTheEmployeeHandlersMessage()
        {
            // Every other field holds valid data, so the short postcode is the only error; the
            // location names the employee by title, forenames and surname.
            var error = Assert.Single(BuildForm("NE14").ValidationResults.Errors);

            Assert.Equal("The postcode has an invalid format.", error.Description);
            Assert.Equal("Mr John Smith", error.Location);
        }

        /// <summary>
        /// A monthly payment in May 2020 to one employee with no NINO, so that her address is sent.
        /// </summary>
        private static BuildFormCompleteArgs BuildForm(string postcode)
        {
            // The configuration carries a BypassHmrcMessaging object, and the form type with the
            // pertains-to date selects the FPS and its year's schema.
            var data = new SubmissionData(null, new Configuration { BypassHmrcMessaging = new BypassHmrcMessaging() })
            {
                FormType = OutgoingFormType.FPS, PertainsToDate = new DateTime(2020, 5, 31)
            };
            // ClientData is cast to SubmissionClientData to reach the parts the test fills in.
            var client = (SubmissionClientData)data.ClientData;
            client.EmployerData = new EmployerData
            {
                CompanyName = "Example Ltd", TaxDistrict = "123", TaxReference = "AB45678", AccountsOfficeReference = "123PA00045678",
                Address = new Address { Line1 = "2 Mill Lane", PostCode = "NE2 1AB" }
            };
            client.Credentials = new SubmissionCredentials { UserID = "user", Password = "password", Forenames = "Ann", Surname = "Jones", Email = "ann@example.com" };
            client.FPSData = new FPSData
            {
                FinalSubmission = new RTIFinalSubmission(),
                Employees =
                {
                    new FPSEmployeeData
                    {
                        EmployeeReference = 1, Title = "Mr", Forenames = "John", Surname = "Smith", DateOfBirth = new DateTime(1980, 3, 7),
                        Gender = GenderType.Male, Address = new Address { Line1 = "1 High Street", Line2 = "Newtown", PostCode = postcode },
                        Employments =
                        {
                            new FPSEmploymentData
                            {
                                // These are period 2 figures for monthly pay: the pay to date of
                                // 4000 is twice this period's 2000, and the tax to date of 300 is
                                // twice this period's 150, which matches one earlier equal month.
                                PayrollID = "P1", TaxCode = "1250L", PaymentDate = new DateTime(2020, 5, 29), PaymentFrequency = RTIPayFrequencyType.Monthly,
                                TaxPeriodUnit = TaxPeriodUnit.Month, TaxPeriodNumber = 2, PaymentTaxPeriodsCovered = 1, HoursWorked = 37.5,
                                TaxablePay = 2000, TotalTaxablePayTD = 4000, TaxDeductedOrRefunded = 150, TotalTaxPaidTD = 300,
                                NICData = { new NicData { TableLetter = RTINicTableLetter2.A, PaySubjectToNIC = 2000, GrossEarningsForNICsYTD = 4000 } }
                            }
                        }
                    }
                }
            };

            // Stays null unless the event fires before BuildForm returns.
            BuildFormCompleteArgs built = null;
            var submitter = ComponentFactory.BuildSubmitter(data);
            submitter.BuildFormComplete += (sender, args) => built = args;
            submitter.BuildForm();
            return built;
        }
    }
}
