/*
 * Maps the EAS submission payload to and from XML in the "EAS" namespace through XmlSerializer
 * attributes. The root holds employer references, optional part numbering and a mixed Items array,
 * and each Employee nests personal details and its employments down to a tax code. Optional
 * value-type members are paired with an ignored ...Specified flag that the serializer checks, so
 * callers must set both the value and its flag for the element to be written.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace EAS {

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  [XmlRootAttribute("EmployerAlignmentSubmission", Namespace = "EAS", IsNullable = false)]
  public partial class EmployerAlignmentSubmission {

    public EmployerAlignmentSubmissionEmpRefs EmpRefs { get; set; }

    /// <summary>
    /// A value type can never be null, so this is written only when NumberOfPartsSpecified is true,
    /// and reading a document that contains the element sets that flag.
    /// </summary>
    public int NumberOfParts { get; set; }

    [XmlIgnore]
    public bool NumberOfPartsSpecified { get; set; }

    public string UniquePartID { get; set; }

    /// <summary>
    /// The runtime type of each entry picks its element name: CompressedPart objects become
    /// CompressedPart elements and Employee objects become Employee elements, kept in array order;
    /// any other type makes serialization throw.
    /// </summary>
    [XmlElement("CompressedPart", typeof(EmployerAlignmentSubmissionCompressedPart))]
    [XmlElement("Employee", typeof(EmployerAlignmentSubmissionEmployee))]
    public object[] Items { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmpRefs {
    public string OfficeNo { get; set; }

    public string PayeRef { get; set; }

    public string AORef { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionCompressedPart {
    /// <summary>
    /// Starts Type at gzip so that a part read without a Type attribute still reports gzip.
    /// </summary>
    public EmployerAlignmentSubmissionCompressedPart() {
      this.Type = EmployerAlignmentSubmissionCompressedPartType.gzip;
    }

    /// <summary>
    /// When the value equals this declared default, the attribute is left out of the XML, and the
    /// constructor restores it on reading.
    /// </summary>
    [XmlAttributeAttribute()]
    [DefaultValueAttribute(EmployerAlignmentSubmissionCompressedPartType.gzip)]
    public EmployerAlignmentSubmissionCompressedPartType Type { get; set; }

    /// <summary>
    /// Bytes travel as base64 element text, encoded on write and decoded on read.
    /// </summary>
    [XmlText(DataType = "base64Binary")]
    public byte[] Value { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployee {
    public EmployerAlignmentSubmissionEmployeeEmployeeDetails EmployeeDetails { get; set; }

    /// <summary>
    /// Each entry becomes its own Employment element directly under Employee, with no wrapper
    /// element.
    /// </summary>
    [XmlElementAttribute("Employment")]
    public EmployerAlignmentSubmissionEmployeeEmployment[] Employment { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmployeeDetails {

    public string NINO { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmployeeDetailsName Name { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmployeeDetailsAddress Address { get; set; }

    /// <summary>
    /// Written as xs:date, so any time part is dropped, and only when BirthDateSpecified is true.
    /// </summary>
    [XmlElementAttribute(DataType = "date")]
    public DateTime BirthDate { get; set; }

    [XmlIgnore]
    public bool BirthDateSpecified { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmployeeDetailsGender Gender { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmployeeDetailsName {
    public string Ttl { get; set; }

    [XmlElementAttribute("Fore")]
    public string[] Fore { get; set; }

    public string Initials { get; set; }

    public string Sur { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmployeeDetailsAddress {
    [XmlElementAttribute("Line")]
    public string[] Line { get; set; }

    /// <summary>
    /// Holds either a foreign country or a UK postcode; ItemElementName decides which element name
    /// is written and is filled from the element name on reading, so set the two together.
    /// </summary>
    [XmlElementAttribute("ForeignCountry", typeof(string))]
    [XmlElementAttribute("UKPostcode", typeof(string))]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item { get; set; }

    [XmlIgnore]
    public ItemChoiceType ItemElementName { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmployment {
    public EmployerAlignmentSubmissionEmployeeEmploymentOccPenInd OccPenInd { get; set; }

    [XmlIgnore]
    public bool OccPenIndSpecified { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmploymentExpatInd ExpatInd { get; set; }

    [XmlIgnore]
    public bool ExpatIndSpecified { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmploymentStarter Starter { get; set; }

    public string PayId { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmploymentPaymentToANonIndividual PaymentToANonIndividual { get; set; }

    [XmlIgnore]
    public bool PaymentToANonIndividualSpecified { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp IrrEmp { get; set; }

    [XmlIgnore]
    public bool IrrEmpSpecified { get; set; }

    [XmlElementAttribute(DataType = "date")]
    public DateTime LeavingDate { get; set; }

    [XmlIgnore]
    public bool LeavingDateSpecified { get; set; }

    public EmployerAlignmentSubmissionEmployeeEmploymentPayment Payment { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmploymentStarter {
    /// <summary>
    /// There is no Specified flag here, so once a Starter is present its StartDate is always
    /// written, even a default value.
    /// </summary>
    [XmlElementAttribute(DataType = "date")]
    public DateTime StartDate { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmploymentPayment {
    public EmployerAlignmentSubmissionEmployeeEmploymentPaymentTaxCode TaxCode { get; set; }
  }

  [XmlTypeAttribute(AnonymousType = true, Namespace = "EAS")]
  public partial class EmployerAlignmentSubmissionEmployeeEmploymentPaymentTaxCode {
    /// <summary>
    /// Written as an attribute of TaxCode only when BasisNonCumulativeSpecified is true, using the
    /// IrrEmp enum type; the code itself is the element text in Value.
    /// </summary>
    [XmlAttributeAttribute()]
    public EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp BasisNonCumulative { get; set; }

    [XmlIgnore()]
    public bool BasisNonCumulativeSpecified { get; set; }

    [XmlTextAttribute()]
    public string Value { get; set; }
  }
}
