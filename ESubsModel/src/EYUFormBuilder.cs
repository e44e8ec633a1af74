/*
 * Builds the EYU form. BuildBody wraps an IR envelope header around an earlier year update body
 * and attaches the result to the GovTalk message. The body holds the employer references, the
 * related tax year and one employee element per employee. The base RTIFormBuilder drives the
 * sequence; this class supplies the message class, file name root, schema year, IRmark insertion
 * and completion arguments. Employee building is delegated to the injected builder, and all data
 * is read from the submission data held by the base.
 */
using System.Linq;
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{    
    public class EYUFormBuilder : RTIFormBuilder<EYUBuildFormCompleteArgs>
    {
        private readonly IEYUEmployeeBuilder _employeeBuilder;
        private readonly IEYUEmployerReferenceBuilder _employerReferenceBuilder;

        public EYUFormBuilder(SchemaData schemaData, IEYUEmployerReferenceBuilder employerReferenceBuilder, IEYUEmployeeBuilder employeeBuilder, IHmrcFormValidator formValidator)
            : base(formValidator, schemaData)
        {
            _employeeBuilder = employeeBuilder;
            _employerReferenceBuilder = employerReferenceBuilder;
        }
        
        public override string MessageClass
        {
            get { return "HMRC-PAYE-RTI-EYU"; }
        }

        public override void GatherData()
        {
            var eyuData = SubmissionData.ClientData.EYUData;
        }
        protected override string FormFileNameRoot
        {
            get { return "ZalretiaEYU"; }
        }

        protected override int BuildBody(GovTalkMessage message)
        {
            EYUIRHeaderBuilder headerBuilder = new EYUIRHeaderBuilder();
            EYU.IRenvelope envelope = headerBuilder.Build(SubmissionData.PertainsToDate, SubmissionData.ClientData.EmployerData, SubmissionData.ClientData.Credentials);
            EYU.EarlierYearUpdate body = new EYU.EarlierYearUpdate
            {
                EmpRefs = _employerReferenceBuilder.Build(SubmissionData.ClientData.EmployerData),
                RelatedTaxYear = BuildRelatedTaxYear(SubmissionData.PertainsToDate),
                Items = BuildEmployees(SubmissionData.ClientData.EYUData)
            };

            envelope.EarlierYearUpdate = body;

            // The body is built and attached even when there are no employees. In that case
            // CanSubmit and its message tell the caller that nothing should be sent, and the count
            // is still returned.
            int employeesCount= SubmissionData.ClientData.EYUData.Employees.Count;
            CanSubmit = employeesCount > 0;
            if (!CanSubmit)
            {
                CanSubmitMessage = "This company has no employees that currently require a submission.";
            }
            AddBodyToMessage(XmlUtilities.ToXmlElement<EYU.IRenvelope>(envelope), message);

            return employeesCount;
        }

        protected override void FillBuildFormCompleteArgs(EYUBuildFormCompleteArgs args)
        {
            args.Employees = SubmissionClientData.EYUData.Employees.AsReadOnly();
            // Summing over an empty employee list gives 0.
            args.TotalPAYELiability = SubmissionClientData.EYUData.Employees.Sum(e => e.PAYELiability);
            args.TotalNICLiability = SubmissionClientData.EYUData.Employees.Sum(e => e.NICLiability);
        }

        protected override XmlElement InsertIRMark(XmlElement body, string irMark)
        {
            // The namespace is inserted before the element is read back into an IRenvelope. The
            // mark is then set on the deserialized header, and the whole envelope is serialized
            // again.
            EYU.IRenvelope.InsertUnversionedNamespace(body);
            EYU.IRenvelope irEnvelope = XmlUtilities.FromXmlElement<EYU.IRenvelope>(body);
            irEnvelope.IRheader.IRmark.Value = irMark;
            return XmlUtilities.ToXmlElement<EYU.IRenvelope>(irEnvelope);
        }

        protected override int SchemaYear
        {
            // Uses the year of the tax year end that contains PertainsToDate. For example, if that
            // end date falls in 2018, the schema year is 2018.
            get { return DateCalculator.YearEndDateForDate(SubmissionData.PertainsToDate).Year; }
        }

        private EYU.EarlierYearUpdateEmpRefs BuildEmployerReferences(EmployerData employerData)
        {
            return new EYU.EarlierYearUpdateEmpRefs
            {
                OfficeNo = employerData.TaxDistrict,
                PayeRef = employerData.TaxReference,
                AORef = employerData.AccountsOfficeReference,
                ECON = employerData.ECON
            };
        }

        private EYU.EarlierYearUpdateEmployee[] BuildEmployees(EYUData data)
        {
            // The array keeps the order of data.Employees.
            System.Collections.Generic.List<EYU.EarlierYearUpdateEmployee> employees = new System.Collections.Generic.List<EYU.EarlierYearUpdateEmployee>(data.Employees.Count);

            foreach (EYUEmployeeData employee in data.Employees)
            {
                employees.Add(BuildEmployee(employee));
            }

            return employees.ToArray();
        }

        private EYU.EarlierYearUpdateEmployee BuildEmployee(EYUEmployeeData employee)
        {
            // Without an employee builder, every slot in the employees array is null.
            if (_employeeBuilder != null)
            {
                return _employeeBuilder.Build(employee);
            }
            return null;
        }
    }
}
