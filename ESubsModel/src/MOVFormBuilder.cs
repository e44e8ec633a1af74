/*
 * Base builder for PAYE in-year movement (MOV) messages. BuildBody creates the IR envelope header,
 * sets the employer name, lets the subclass fill the records through BuildP4XList and serialises
 * the envelope into the message body. After validation, AddIRMark computes an IRmark over the
 * validated message XML and writes it into the envelope header. The static helpers map employee
 * data onto MOV name, address, gender and NINO types for subclasses.
 */
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public abstract class MOVFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
    {
        public override bool IsXmlFileNameTimeStamped => false;

        /// <summary>
        /// P46FormBuilder overrides this root with its own name.
        /// </summary>
        protected override string FormFileNameRoot => string.Empty;

        protected override IHmrcFormValidator GetValidator()
        {
            return null;
        }

        protected override int BuildBody(
            GovTalkMessage message)
        {
            MOVIRHeaderBuilder irHeaderBuilder = new MOVIRHeaderBuilder();
            var movements =
                irHeaderBuilder.Build(
                    SubmissionData.PertainsToDate,
                    SubmissionData.ClientData.EmployerData,
                    SubmissionData.ClientData.Credentials);

            // InYearMovements must exist before BuildP4XList runs, because subclasses such as
            // P46FormBuilder write their record array into it.
            movements.InYearMovements = new MOV.IRenvelopeInYearMovements();
            movements.InYearMovements.EmployerName = SubmissionData.ClientData.EmployerData.CompanyName;

            int p46Count = BuildP4XList(SubmissionData, movements);

            message.Body.Any = new XmlElement[]
                                   {
                                       XmlUtilities.ToXmlElement(movements)
                                   };

            // The subclass's record count is what the caller receives.
            return p46Count;
        }

        protected abstract int BuildP4XList(
            ISubmissionData submissionData, 
            MOV.IRenvelope body);

        public override string MessageClass
        {
            get
            {
                return "IR-PAYE-MOV";
            }
        }

        /// <summary>
        /// The message is keyed by the employer's tax office number and tax office reference.
        /// </summary>
        public override  GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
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
                                }
                       };
        }

        protected override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
        {
            AddIRMark(message, messageXml);
        }

        /// <summary>
        /// Any gender other than Male maps to Female.
        /// </summary>
        protected static MOV.mov_GenderType GetGender(EmployeeData employeeData)
        {
            return (employeeData.Gender == GenderType.Male) ? MOV.mov_GenderType.Male : MOV.mov_GenderType.Female;
        }

        /// <summary>
        /// A null address yields null rather than an empty structure.
        /// </summary>
        protected static MOV.mov_PAYEInternationalAddressStructure BuildAddress(Address address)
        {
            if (address != null)
            {
                return new MOV.mov_PAYEInternationalAddressStructure
                           {
                               Line = AddressBuilder.Lines(address.Lines, true),
                               PostCode = AddressBuilder.PostCode(address.PostCode),
                               Country = AddressBuilder.Country(address.Country)
                           };
            }
            return null;
        }

        protected static MOV.mov_PAYENameStructure BuildName(EmployeeData employeeData)
        {
            return new MOV.mov_PAYENameStructure
                               {
                                   Ttl = NameBuilder.Title(employeeData.Title),
                                   Fore = NameBuilder.ForeNames(employeeData.Forenames),
                                   Sur = NameBuilder.Surname(employeeData.Surname)
                               };
        }

        /// <summary>
        /// Yields null whenever NinoBuilder rejects the number.
        /// </summary>
        protected static string BuildNINO(EmployeeData employeeData)
        {
            return NinoBuilder.Build(employeeData.NINumber);
        }

        /// <summary>
        /// Relies on BuildBody having put the envelope in Any[0]. The mark is generated from
        /// messageXml first, then the body is deserialised, given the mark and re-serialised, so
        /// the outgoing body is replaced by the marked envelope.
        /// </summary>
        static void AddIRMark(GovTalkMessage message, XmlDocument messageXml)
        {
            XmlElement bodyContent = message.Body.Any[0];

            if (bodyContent != null)
            {
                var inYearMovements = XmlUtilities.FromXmlElement<MOV.IRenvelope>(bodyContent);
                inYearMovements.IRheader.IRmark.Value = IRMarkGenerator.GenerateIRMark(messageXml);

                message.Body.Any = new XmlElement[]
                                       {
                                           XmlUtilities.ToXmlElement(inYearMovements)
                                       };
            }
        }
    }
}
