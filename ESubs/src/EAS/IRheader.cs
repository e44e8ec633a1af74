/*
 * Describes the IRheader block and the contact, agent and manifest structures it uses, all
 * serialized by XmlSerializer into the "EAS" namespace. Keys, manifest references and contact
 * lists are arrays that become repeated elements. Optional enum members carry ignored ...Specified
 * flags that must be set before the serializer writes them. The telephone structure is reused for
 * both telephone and fax entries.
 */
using System;

using System.Xml;
using System.Xml.Serialization;

namespace EAS {
  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  [XmlRootAttribute("IRheader", Namespace="EAS", IsNullable=false)]
  public partial class IRheader {
    /// <summary>
    /// Serialized inside a Keys wrapper element with one Key element per entry, each carrying its
    /// Type as an attribute and its Value as text.
    /// </summary>
    [XmlArrayItemAttribute("Key", IsNullable=false)]
    public IRheaderKey[] Keys { get; set; }

    /// <summary>
    /// There is no Specified flag, so PeriodEnd is always written, as xs:date without a time part.
    /// </summary>
    [XmlElement(DataType="date")]
    public DateTime PeriodEnd { get; set; }

    public IRheaderPrincipal Principal { get; set; }

    public IRheaderAgent Agent { get; set; }

    public IRheaderDefaultCurrency DefaultCurrency { get; set; }

    /// <summary>
    /// DefaultCurrency is omitted unless this is true.
    /// </summary>
    [XmlIgnore]
    public bool DefaultCurrencySpecified { get; set; }

    public IRheaderManifest Manifest { get; set; }

    public IRheaderIRmark IRmark { get; set; }

    public IRheaderSender Sender { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderKey {
    [XmlAttributeAttribute]
    public string Type { get; set; }

    [XmlText()]
    public string Value { get; set; }
  }

  [XmlTypeAttribute(Namespace="EAS")]
  public partial class EmployerAlignmentSubmission_TelephoneStructure {
    public string Number { get; set; }

    public string Extension { get; set; }

    /// <summary>
    /// Type, Mobile and Preferred are attributes, each written only when its matching Specified
    /// flag is true, so an unset flag leaves the attribute out whatever the enum holds.
    /// </summary>
    [XmlAttributeAttribute()]
    public EmployerAlignmentSubmission_WorkHomeType Type { get; set; }

    [XmlIgnore()]
    public bool TypeSpecified { get; set; }

    [XmlAttributeAttribute()]
    public EmployerAlignmentSubmission_YesNoType Mobile { get; set; }

    [XmlIgnore()]
    public bool MobileSpecified { get; set; }

    [XmlAttributeAttribute()]
    public EmployerAlignmentSubmission_YesNoType Preferred { get; set; }

    [XmlIgnore()]
    public bool PreferredSpecified { get; set; }
  }

  [XmlTypeAttribute(Namespace="EAS")]
  public partial class EmployerAlignmentSubmission_ContactDetailsStructure {
    public EmployerAlignmentSubmission_ContactDetailsStructureName Name { get; set; }

    /// <summary>
    /// Email, Telephone and Fax repeat directly under the contact element with no wrapper, and Fax
    /// reuses the telephone structure, so it takes the same attributes.
    /// </summary>
    [XmlElementAttribute("Email")]
    public EmployerAlignmentSubmission_ContactDetailsStructureEmail[] Email { get; set; }

    [XmlElementAttribute("Telephone")]
    public EmployerAlignmentSubmission_TelephoneStructure[] Telephone { get; set; }

    [XmlElementAttribute("Fax")]
    public EmployerAlignmentSubmission_TelephoneStructure[] Fax { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class EmployerAlignmentSubmission_ContactDetailsStructureName {
    public string Ttl { get; set; }

    [XmlElementAttribute("Fore")]
    public string[] Fore { get; set; }

    public string Sur { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class EmployerAlignmentSubmission_ContactDetailsStructureEmail {
    [XmlAttributeAttribute()]
    public EmployerAlignmentSubmission_WorkHomeType Type { get; set; }

    [XmlIgnore()]
    public bool TypeSpecified { get; set; }

    [XmlAttributeAttribute()]
    public EmployerAlignmentSubmission_YesNoType Preferred { get; set; }

    [XmlIgnore()]
    public bool PreferredSpecified { get; set; }

    /// <summary>
    /// The address itself is the element text, while Type and Preferred are written as attributes.
    /// </summary>
    [XmlTextAttribute()]
    public string Value { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderPrincipal {
    public EmployerAlignmentSubmission_ContactDetailsStructure Contact { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderAgent {
    public string AgentID { get; set; }

    public string Company { get; set; }

    public IRheaderAgentAddress Address { get; set; }

    public EmployerAlignmentSubmission_ContactDetailsStructure Contact { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderAgentAddress {
    [XmlElementAttribute("Line")]
    public string[] Line { get; set; }

    public string PostCode { get; set; }

    public string Country { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderManifest {
    /// <summary>
    /// Serialized as a Contains element holding one Reference element per entry.
    /// </summary>
    [XmlArrayItemAttribute("Reference", IsNullable=false)]
    public IRheaderManifestReference[] Contains { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderManifestReference {
    [XmlElementAttribute(DataType="anyURI")]
    public string Namespace { get; set; }

    public string SchemaVersion { get; set; }

    [XmlElementAttribute(DataType="NCName")]
    public string TopElementName { get; set; }
  }

  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  public partial class IRheaderIRmark {
    /// <summary>
    /// Type is written as an attribute and the mark as element text; with no Specified flag, Type
    /// is always written.
    /// </summary>
    [XmlAttributeAttribute()]
    public IRheaderIRmarkType Type { get; set; }

    [XmlTextAttribute()]
    public string Value { get; set; }
  }
  }
