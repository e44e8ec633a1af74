using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The body of a gateway reply that rejects a submission on its business rules: the form's own
/// detail under Application, then one Error per fault.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/errorresponse")]
[XmlRoot(Namespace = "http://www.govtalk.gov.uk/CM/errorresponse", IsNullable = false)]
public class ErrorResponse
{
    public ErrorResponseApplication Application { get; set; }

    [XmlElement("Error")]
    public ErrorResponseError[] Error { get; set; }

    [XmlAttribute]
    public string SchemaVersion { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/errorresponse")]
public class ErrorResponseApplication
{
    [XmlAnyElement]
    public XmlElement[] Any { get; set; }
}

/// <summary>
/// One business-rule fault: its number, where it lies, and its text lines.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/errorresponse")]
public class ErrorResponseError
{
    public string RaisedBy { get; set; }

    public string Number { get; set; }

    public string Type { get; set; }

    [XmlElement("Text")]
    public string[] Text { get; set; }

    public string Location { get; set; }
}
