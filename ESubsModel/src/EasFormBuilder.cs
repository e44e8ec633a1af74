/*
 * Builds the HMRC-PAYE-RTI-EAS employer alignment message. BuildBody gets the header from
 * EASIRHeaderBuilder and adds the employer references, the part information and one entry per
 * employee made by the injected IEASEmployeeBuilder. It marks the form as not submittable when
 * that list is empty. InsertIRMark later puts the computed mark into the header by deserializing,
 * updating and re-serializing the body. FillBuildFormCompleteArgs reports the same employee list
 * that was built.
 */
namespace ESubs.Model
{
  using System.Collections.ObjectModel;
  using System.Linq;
  using System.Xml;
  using EAS;
  using Interfaces;

  public class EASFormBuilder : RTIFormBuilder<EASBuildFormCompleteArgs>
  {
    private readonly IEASEmployeeBuilder _employeeBuilder;

    public EASFormBuilder(SchemaData supportedSchema, IEASEmployeeBuilder employeeBuilder, IHmrcFormValidator formValidator)
      : base(formValidator, supportedSchema)
    {
      _employeeBuilder = employeeBuilder;
    }

    public override string MessageClass
    {
      get { return "HMRC-PAYE-RTI-EAS"; }
    }

    public override void GatherData()
    {
      if (SubmissionData.ClientData.EASData == null)
      {
        // We are supposed to send this form even if having the flag set to true.
        // This submission happens for Employeer alignment annually, but even if 
        // there is no EAS data
      }
    }

    protected override string FormFileNameRoot
    {
      get { return "SgeEAS"; }
    }

    protected override int BuildBody(GovTalkMessage message)
    {
      var envelope = CreateHeaderAndBody(SubmissionData);

      var employerAlignmentSubmission = BuildEmployerDetails(SubmissionData.ClientData);
      envelope.EmployerAlignmentSubmission = employerAlignmentSubmission;
      int formCount = BuildEmployeeList(SubmissionData, employerAlignmentSubmission);

      // With zero employees, CanSubmit is false and the reason is recorded, but the body is still
      // built and added, and 0 is returned.
      CanSubmit = formCount > 0;

      if (!CanSubmit)
      {
        CanSubmitMessage = "This company has no employees that currently require a submission.";
      }

      AddBodyToMessage(envelope.ToXmlElement(), message);

      return formCount;
    }

    protected override void FillBuildFormCompleteArgs(EASBuildFormCompleteArgs args)
    {
      // With no EAS data or no employee list the return lists no employees.
      var easClientData = SubmissionClientData.EASData;
      args.Employees = new ReadOnlyCollection<EASEmployeeData>(easClientData == null || easClientData.EmployeeData == null
                                                                 ? new System.Collections.Generic.List<EASEmployeeData>()
                                                                 : easClientData.EmployeeData);
    }

    protected override XmlElement InsertIRMark(XmlElement body, string irMark)
    {
      // The namespace step runs on the incoming body before deserializing, and the returned
      // element is a fresh serialization rather than the body passed in.
      IRenvelope.InsertUnversionedNamespace(body);

      IRenvelope irEnvelope = body.FromXmlElement<EAS.IRenvelope>();

      irEnvelope.IRheader.IRmark.Value = irMark;

      return irEnvelope.ToXmlElement();
    }

    protected override int SchemaYear
    {
      // The schema year comes from the submission's InYearSchema.
      get { return SubmissionData.InYearSchema; }
    }

    private static IRenvelope CreateHeaderAndBody(ISubmissionData submissionData)
    {
      EASIRHeaderBuilder builder = new EASIRHeaderBuilder();
      return builder.Build(submissionData.PertainsToDate, submissionData.ClientData.EmployerData, submissionData.ClientData.Credentials);
    }

    private EmployerAlignmentSubmission BuildEmployerDetails(ISubmissionClientData submissionClientData)
    {
      var easdata = submissionClientData.EASData;

      // NumberOfParts is emitted only when EAS data exists, because its Specified flag follows the
      // null check.
      var result = new EmployerAlignmentSubmission
                     {
                       EmpRefs = BuildEmployerReferences(submissionClientData.EmployerData),
                       NumberOfPartsSpecified = easdata != null
                     };

      if (easdata != null)
      {
        // UniquePartID is copied as read, and EASDataReader has already turned an empty part ID
        // into null.
        result.NumberOfParts = easdata.NumberOfParts;
        result.UniquePartID = easdata.PartID;
      }

      return result;
    }

    private EmployerAlignmentSubmissionEmpRefs BuildEmployerReferences(EmployerData employerData)
    {
      return new EmployerAlignmentSubmissionEmpRefs
               {
                 OfficeNo = employerData.TaxDistrict, 
                 PayeRef = employerData.TaxReference, 
                 AORef = employerData.AccountsOfficeReference,
               };
    }

    private int BuildEmployeeList(ISubmissionData submissionData, EmployerAlignmentSubmission employerAlignmentSubmission)
    {
      var easClientData = submissionData.ClientData.EASData;

      // Null EASData and null EmployeeData both become an empty list, giving an empty Items array
      // and a count of 0.
      var employees = easClientData == null || easClientData.EmployeeData == null
                        ? new System.Collections.Generic.List<EASEmployeeData>()
                        : easClientData.EmployeeData;
      int formCount = employees.Count;

      // Capacity equals the employee count, and entries keep the order of EmployeeData.
      var employeesList = new System.Collections.Generic.List<EmployerAlignmentSubmissionEmployee>(formCount);
      foreach (var employee in employees)
      {
        employeesList.Add(_employeeBuilder.Build(employee));
      }

      employerAlignmentSubmission.Items = employeesList.ToArray();

      return formCount;
    }
  }
}
