using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The GovTalk envelope of every message sent to and received from the tax office's gateway.
/// Only the body is declared here; the header and details follow the schema's element order
/// before it.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
[XmlRoot(Namespace = "http://www.govtalk.gov.uk/CM/envelope", IsNullable = false)]
public class GovTalkMessage
{
    public GovTalkMessageBody Body { get; set; }
}

/// <summary>
/// The business document of a GovTalk message, kept as XML.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageBody
{
    [XmlAnyElement]
    public XmlElement[] Any { get; set; }
}
