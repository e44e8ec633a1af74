/*
 * Builds the GovTalk message for an EC Sales List declaration from the ECSLData in the submission.
 * Keys come from the employer's branch number, postcode and VAT number. BuildBody fills a
 * EuropeanSalesDeclarationRequest header and body and serialises it into the message body. The
 * header carries either a tax month or a tax quarter, and validation goes through
 * ECSLFormValidator.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public class ECSLFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
    {
        public override bool IsXmlFileNameTimeStamped => false;

        public override string MessageClass => "HMCE-ECSL-ORG-V101";

        protected override string FormFileNameRoot => "SgEECSL";

        public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new[]
            {
                new GovTalkMessageGovTalkDetailsKey
                    {
                        Type = "BranchNo",
                        Value = submissionData.ClientData.EmployerData.BranchNumber
                    },
                new GovTalkMessageGovTalkDetailsKey
                    {
                        Type = "Postcode",
                        Value = submissionData.ClientData.EmployerData.BranchPostCode
                    },
                new GovTalkMessageGovTalkDetailsKey
                    {
                        Type = "VATRegNo",
                        Value = submissionData.ClientData.EmployerData.VATRegistrationNumber
                    }
            };
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return new ECSLFormValidator(new GovTalkHeaderValidator());
        }

        /// <summary>
        /// Returns 1 whatever the number of sale lines added.
        /// </summary>
        protected override int BuildBody(GovTalkMessage message)
        {
            EuropeanSalesDeclarationRequest europeanSalesDeclarationRequest = new EuropeanSalesDeclarationRequest();
            europeanSalesDeclarationRequest.SchemaVersion = "1.0";

            CreateHeader(europeanSalesDeclarationRequest.Header, SubmissionData);

            CreateBody(europeanSalesDeclarationRequest.Body, SubmissionData.ClientData.ECSLData);

            message.Body.Any = new[]
                {
                    XmlUtilities.ToXmlElement(europeanSalesDeclarationRequest),
                };

            return 1;
        }

        /// <summary>
        /// Nothing is done after validation, so unlike MOVFormBuilder no IRmark is added to this
        /// message.
        /// </summary>
        protected override void PerformPostValidationActions(GovTalkMessage message, System.Xml.XmlDocument messageXml)
        {
        }

        static void CreateHeader(EuropeanSalesDeclarationHeaderType header, ISubmissionData submissionData)
        {
            header.SubmittersContactName = GetContactName(submissionData.ClientData.Credentials);
            header.CurrencyCode = "GBP";

            // A monthly period is used only when the reader set TaxMonthAndPeriodProvided and the
            // period is monthly; in every other case Item stays null and the quarter branch below
            // fills it.
            if (submissionData.ClientData.ECSLData.TaxMonthAndPeriodProvided && submissionData.ClientData.ECSLData.TaxPeriod == TaxPeriodType.TaxMonthly)
            {
                header.Item = new TaxMonthlyPeriodType
                {
                    TaxMonth = (TaxMonthType)submissionData.ClientData.ECSLData.TaxMonth,
                    TaxMonthPeriodYear = submissionData.ClientData.ECSLData.TaxYear.ToString()
                };
            }
            if (header.Item == null)
            {
                // Quarters outside 1 to 4 fall back to 1, and the number is shifted down by one
                // for the enum cast: TaxQuarter 3 gives enum value 2, while 0 or 7 give value 0.
                var quarter = (submissionData.ClientData.ECSLData.TaxQuarter > 0 &&
                               submissionData.ClientData.ECSLData.TaxQuarter < 5)
                                  ? submissionData.ClientData.ECSLData.TaxQuarter
                                  : 1;

                header.Item = new TaxQuarterType
                                  {
                                      TaxQuarterNumber = (TaxQuarterNumberType)(quarter - 1),
                                      TaxQuarterYear = submissionData.ClientData.ECSLData.TaxYear.ToString()
                                  };
            }

            header.ApplyStrictEuropeanSaleValidation = submissionData.ClientData.ECSLData.UseStrictValidation;
        }

        static void CreateBody(EuropeanSalesDeclarationRequestBody body, ECSLData data)
        {
            var europeanSales = new System.Collections.Generic.List<EuropeanSaleType>();

            // Each sale line is mapped field for field; the total goes through an (int) cast
            // before ToString, so only its whole-number part is written.
            foreach (ECSLSaleData dataItem in data.SaleData)
            {
                europeanSales.Add(
                    new EuropeanSaleType
                    {
                        SubmittersReference = dataItem.SubmittersReference,
                        CountryCode =dataItem.CountryCode,
                        CustomerVATRegistrationNumber = dataItem.CustomerVATRegNumber,
                        TotalValueOfSupplies = ((int)dataItem.TotalValueOfSupplies).ToString(),
                        TransactionIndicator = dataItem.TransactionIndicator
                    });
            }

            body.EuropeanSale = europeanSales.ToArray();
        }

        /// <summary>
        /// Joins forenames and surname with a space, uses whichever one is present when the other
        /// is null or empty, and returns null when both are.
        /// </summary>
        static string GetContactName(SubmissionCredentials credentials)
        {
            string contactName = null;
            if (!string.IsNullOrEmpty(credentials.Forenames))
            {
                contactName = credentials.Forenames;
            }
            if (!string.IsNullOrEmpty(credentials.Surname))
            {
                if (contactName != null)
                {
                    contactName = contactName + " " + credentials.Surname;
                }
                else
                {
                    contactName = credentials.Surname;
                }
            }
            return contactName;
        }
    }
}
