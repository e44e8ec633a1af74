/*
 * Produces the IR-CIS-VERIFY GovTalk message. BuildBody takes the common header from
 * CISRequestIRHeaderBuilder, adds the contractor references and one subcontractor entry per item
 * in the client's CISRequestData, and serializes the envelope into the message body. After
 * validation, PerformPostValidationActions computes the IR mark over the message XML and writes it
 * into the header. The _formCount field is set while the subcontractors are built and is returned
 * as the form count.
 */
namespace ESubs.Model
{
  using System.Xml;
  using CISRequest;
  using Interfaces;

  public class CISRequestFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
  {
    public override bool IsXmlFileNameTimeStamped
    {
      get { return false; }
    }

    public override string MessageClass
    {
      get { return "IR-CIS-VERIFY"; }
    }

    protected override string FormFileNameRoot
    {
      get { return "SgECISRequest"; }
    }

    /// <summary>
    /// Holds the subcontractor count of the latest build. It only has a value once
    /// CreateSubContractors has run inside BuildBody.
    /// </summary>
    private int _formCount;

    public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
    {
      return new[] 
                    {
                      new GovTalkMessageGovTalkDetailsKey {Type = "TaxOfficeNumber", Value = submissionData.ClientData.EmployerData.TaxDistrict}, 
                      new GovTalkMessageGovTalkDetailsKey {Type = "TaxOfficeReference", Value = submissionData.ClientData.EmployerData.TaxReference}
                    };
    }

    protected override IHmrcFormValidator GetValidator()
    {
      return new CISRequestFormValidator(new GovTalkHeaderValidator());
    }

    protected override int BuildBody(GovTalkMessage message)
    {
      var envelope = CISRequestIRHeaderBuilder.BuildCommonData(SubmissionData.PertainsToDate, SubmissionData.ClientData.EmployerData, SubmissionData.ClientData.Credentials);

      var submissionData = SubmissionData.ClientData.CISRequestData;
      var cisRequest = new CISrequest
                         {
                           Contractor = CreateContractor(submissionData.Contractor), 
                           Subcontractor = CreateSubContractors(submissionData), 
                           Declaration = "yes"
                         };

      envelope.CISrequest = cisRequest;

      // The envelope is the only body element, and AddIRMark later reads it back from index 0.
      message.Body.Any = new XmlElement[] { envelope.ToXmlElement() };

      return _formCount;
    }

    protected override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
    {
      AddIRMark(message, messageXml);
    }

    private CISrequestSubcontractor[] CreateSubContractors(CISRequestData cisData)
    {
      var sequence = new System.Collections.Generic.List<CISrequestSubcontractor>();

      // Two subcontractors give a form count of 2, set before either of them is built.
      _formCount = cisData.Subcontractors.Count;

      var subContractorBuilder = new CISRequestSubcontractorBuilder();
      foreach (var subContractorData in cisData.Subcontractors)
      {
        var subContractor = subContractorBuilder.Build(cisData, subContractorData);
        sequence.Add(subContractor);
      }

      return sequence.ToArray();
    }

    private static CISrequestContractor CreateContractor(CISContractorData contractorData)
    {
      if (contractorData == null) return null;
      return new CISrequestContractor
               {
                 AOref = contractorData.AccountsOfficeRef, 
                 UTR = contractorData.UTR
               };
    }

    private static void AddIRMark(GovTalkMessage message, XmlDocument messageXml)
    {
      // Reads the first body element back into an IRenvelope, sets the mark generated from the
      // full message XML, and replaces the body with the re-serialized envelope. A null first
      // element leaves the body unchanged.
      XmlElement irMarkElement = message.Body.Any[0];
      
      if (irMarkElement != null)
      {
        var irEnvelope = irMarkElement.FromXmlElement<IRenvelope>();
        irEnvelope.IRheader.IRmark.Value = IRMarkGenerator.GenerateIRMark(messageXml);
        message.Body.Any = new XmlElement[] { irEnvelope.ToXmlElement() };
      }
    }
  }
}
