/*
 * Root envelope that pairs an IRheader with the EAS submission, plus helpers that overwrite an
 * already built element's xmlns attribute with the bare "EAS" namespace.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EAS {
  [XmlTypeAttribute(AnonymousType=true, Namespace="EAS")]
  [XmlRootAttribute("IRenvelope", Namespace="EAS", IsNullable=false)]
  public partial class IRenvelope {

    [XmlIgnore]
    public const string NS = "EAS";

    public IRheader IRheader { get; set; }   

    public EmployerAlignmentSubmission EmployerAlignmentSubmission { get; set; }   

    /// <summary>
    /// The element must already carry an xmlns attribute; otherwise the indexer returns null and
    /// the assignment throws.
    /// </summary>
    public static void InsertUnversionedNamespace(XmlElement xmlElement) {
      // Insert the unversioned namespace
      xmlElement.Attributes["xmlns"].Value = IRenvelope.NS;
    }

    public static void InsertUnversionedNamespace(GovTalkMessage message) {
      IRenvelope.InsertUnversionedNamespace(message.Body.Any[0]);
    }
    }
}
