namespace Success {
  using System.Xml.Serialization;

  /// <summary>
  /// The receipt that carries the IRmark the gateway computed.
  /// </summary>
  [XmlType(AnonymousType=true, Namespace="http://www.inlandrevenue.gov.uk/SuccessResponse")]
  public partial class SuccessResponseIRmarkReceipt {
    public MessageType Message { get; set; }
  }

  /// <summary>
  /// A message of the success response: its text, with the code the gateway gives it.
  /// </summary>
  [XmlType(Namespace="http://www.inlandrevenue.gov.uk/SuccessResponse")]
  public partial class MessageType {
    [XmlAttribute("code")]
    public string Code { get; set; }

    [XmlText]
    public string Value { get; set; }
  }
}
