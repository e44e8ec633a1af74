/*
 * Builds the body of an expenses-and-benefits submission. BuildBody reads the schema year and gets
 * an IR envelope with its header from EXBIRHeaderBuilder. It fills in the employer name and fixed
 * declarations, sets the three record counts to zero and passes the envelope to the subclass's
 * BuildExpensesAndBenefits. The envelope is then serialized to XML, its default namespace is
 * replaced with the one for the schema year, and the result becomes the GovTalk message body.
 * InYearSchema is set at the start of BuildBody, so subclasses can read it while they add records.
 * Static helpers for gender, address, NINO and blank strings are shared with subclasses.
 */
using System;
using System.IO.Compression;
using ESubs.Model.Interfaces;
using EXB;
using GenderType = EXB.GenderType;


namespace ESubs.Model
{
    public abstract class EXBFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
    {
        public override bool IsXmlFileNameTimeStamped
        {
            get { return false; }
        }

        protected override string FormFileNameRoot
        {
            get { return string.Empty; }
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return null;
        }

        /// <summary>
        /// Returns whatever count the subclass reports. The pertains-to date is the date the header
        /// builder uses to work out the period end.
        /// </summary>
        protected override int BuildBody(GovTalkMessage message)
        {
            // This must be set before BuildExpensesAndBenefits runs, because subclasses read
            // InYearSchema through the protected property. XmlNamespace below also depends on it.
            InYearSchema = this.SubmissionData.ConfigurationData.InYearSchema;
            var builder = new EXBIRHeaderBuilder();
            var envelope = builder.Build(this.SubmissionData.PertainsToDate, this.SubmissionData.ClientData.EmployerData,
                this.SubmissionData.ClientData.Credentials);
            envelope.ExpensesAndBenefits = new IRenvelopeExpensesAndBenefits();
            envelope.ExpensesAndBenefits.Employer = BuildEmployer(this.SubmissionData.ClientData.EmployerData);
            envelope.ExpensesAndBenefits.Declarations = BuildDeclarations();
            // All three counts start as "0", so they are present even if no records of that kind
            // are added. The subclass gets the whole envelope and can replace them.
            envelope.ExpensesAndBenefits.P46CarRecordCount = "0";
            envelope.ExpensesAndBenefits.P11DrecordCount = "0";
            envelope.ExpensesAndBenefits.P9DrecordCount = "0";

            // The subclass's return value becomes this method's return value. It is not checked
            // against the count fields.
            var recordCount = BuildExpensesAndBenefits(envelope.ExpensesAndBenefits);

            System.Xml.XmlElement xml = XmlUtilities.ToXmlElement<IRenvelope>(envelope);
            // Overwrites the serialized default namespace with the one for the schema year. The
            // attribute indexer returns null when there is no xmlns attribute, so serialization
            // must emit one or this line throws.
            xml.Attributes["xmlns"].Value = XmlNamespace(InYearSchema);

            message.Body.Any = new[] { xml };
            return recordCount;
        }

        private static IRenvelopeExpensesAndBenefitsDeclarations BuildDeclarations()
        {
            var result = new IRenvelopeExpensesAndBenefitsDeclarations();

            // Both declarations are always answered Yes. Setting P46CarDeclarationSpecified is
            // what makes the optional P46Car declaration get written.
            result.P11Dincluded = IRenvelopeExpensesAndBenefitsDeclarationsP11Dincluded.Yes;
            result.P46CarDeclaration = IRenvelopeExpensesAndBenefitsDeclarationsP46CarDeclaration.Yes;
            result.P46CarDeclarationSpecified = true;
            return result;
        }

        public override string MessageClass
        {
            get { return "IR-PAYE-EXB"; }
        }

        /// <summary>
        /// The GovTalk keys carry the same tax office number and reference pair as the IR header
        /// keys from EXBIRHeaderBuilder.
        /// </summary>
        public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new[] 
            { 
                new GovTalkMessageGovTalkDetailsKey
                {
                    Type = "TaxOfficeNumber",
                    Value = submissionData.ClientData.EmployerData.TaxDistrict
                },
                new GovTalkMessageGovTalkDetailsKey
                {
                    Type = "TaxOfficeReference",
                    Value = submissionData.ClientData.EmployerData.TaxReference
                },
            };   
        }

        /// <summary>
        /// Maps a schema year to the EXB namespace whose tax-year segment ends one year earlier;
        /// for example, 2020 gives the 18-19 namespace. Any year outside 2013 to 2021, including 0
        /// before BuildBody has run, falls back to the same namespace as 2021.
        /// </summary>
        public static String XmlNamespace(int inYearSchema)
        {
            switch (inYearSchema)
            {
                case 2021:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/19-20/1";
                case 2020:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/18-19/1";
                case 2019:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/17-18/2";
                case 2018:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/16-17/2";
                case 2017:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/15-16/1";
                case 2016:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/14-15/1";
                case 2015:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/13-14/1";
                case 2014:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/12-13/1";
                case 2013:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/11-12/1";
                default:
                    return @"http://www.govtalk.gov.uk/taxation/EXB/19-20/1";
            }
  
        }

        protected override void PerformPostValidationActions(GovTalkMessage message, System.Xml.XmlDocument messageXml)
        {}

        /// <summary>
        /// Anything other than Male becomes Female, including any further value of the source enum.
        /// </summary>
        protected static GenderType GetGender(EmployeeData employeeData)
        {
            if (employeeData.Gender == Interfaces.GenderType.Male) return GenderType.Male;
            return GenderType.Female;
        }

        /// <summary>
        /// A null address gives null, so the optional element is left out. Lines are formatted with
        /// the flag set to true, whereas the agent address in EXBIRHeaderBuilder passes false.
        /// </summary>
        protected static InternationalAddressStructure BuildAddress(Interfaces.Address address)
        {
            if (address == null) return null;
            return new InternationalAddressStructure
            {
                Line = AddressBuilder.Lines(address.Lines, true),
                PostCode = AddressBuilder.PostCode(address.PostCode),
                Country = address.Country                
            };
        }

        protected static string BuildNINO(EmployeeData employeeData)
        {
            return NinoBuilder.Build(employeeData.NINumber);
        }

        /// <summary>
        /// Returns null for null or whitespace-only input. Otherwise the original string comes back
        /// untouched; for example, "  abc " keeps its spaces.
        /// </summary>
        protected static string Trim(string value)
        {
            if (value == null) return null;
            if (string.IsNullOrEmpty(value.Trim())) return null;
            return value;
        }

        /// <summary>
        /// Each concrete builder adds its records to the envelope passed in. It returns the count
        /// that BuildBody hands back to its caller.
        /// </summary>
        protected abstract int BuildExpensesAndBenefits(IRenvelopeExpensesAndBenefits expensesAndBenefits);

        private static IRenvelopeExpensesAndBenefitsEmployer BuildEmployer(EmployerData employerData)
        {
            return new IRenvelopeExpensesAndBenefitsEmployer
            {
                Name = employerData.CompanyName,
            };
        }

        /// <summary>
        /// Only BuildBody sets this, so it reads 0 until the first BuildBody call.
        /// </summary>
        protected int InYearSchema { get; private set; }
    }
}
