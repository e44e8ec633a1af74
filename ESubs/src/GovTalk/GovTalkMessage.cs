using System;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The GovTalk envelope of every message sent to and received from the tax office's gateway:
/// envelope version, header, details and body, in the schema's element order. A new message
/// holds an empty header, details and body, so that builders can fill them in place.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
[XmlRoot(Namespace = "http://www.govtalk.gov.uk/CM/envelope", IsNullable = false)]
public class GovTalkMessage
{
    public GovTalkMessage()
    {
        Header = new GovTalkMessageHeader();
        GovTalkDetails = new GovTalkMessageGovTalkDetails();
        Body = new GovTalkMessageBody();
    }

    public string EnvelopeVersion { get; set; }

    public GovTalkMessageHeader Header { get; set; }

    public GovTalkMessageGovTalkDetails GovTalkDetails { get; set; }

    public GovTalkMessageBody Body { get; set; }

    /// <summary>
    /// Set when polling was given up before the final reply came; never part of the XML.
    /// </summary>
    [XmlIgnore]
    public bool Disconnected { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageHeader
{
    public GovTalkMessageHeader()
    {
        MessageDetails = new GovTalkMessageHeaderMessageDetails();
        SenderDetails = new GovTalkMessageHeaderSenderDetails();
    }

    public GovTalkMessageHeaderMessageDetails MessageDetails { get; set; }

    public GovTalkMessageHeaderSenderDetails SenderDetails { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageHeaderMessageDetails
{
    public string Class { get; set; }

    public GovTalkMessageHeaderMessageDetailsQualifier Qualifier { get; set; }

    public GovTalkMessageHeaderMessageDetailsFunction Function { get; set; }

    [XmlIgnore]
    public bool FunctionSpecified { get; set; }

    public string TransactionID { get; set; }

    public string CorrelationID { get; set; }

    public GovTalkMessageHeaderMessageDetailsResponseEndPoint ResponseEndPoint { get; set; }

    public GovTalkMessageHeaderMessageDetailsTransformation Transformation { get; set; }

    [XmlIgnore]
    public bool TransformationSpecified { get; set; }

    public string GatewayTest { get; set; }

    public DateTime GatewayTimestamp { get; set; }

    [XmlIgnore]
    public bool GatewayTimestampSpecified { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public enum GovTalkMessageHeaderMessageDetailsQualifier
{
    request,
    acknowledgement,
    response,
    poll,
    error,
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public enum GovTalkMessageHeaderMessageDetailsFunction
{
    submit,
    delete,
    poll,
    reconnectRetry,
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public enum GovTalkMessageHeaderMessageDetailsTransformation
{
    XML,
}

/// <summary>
/// Where to poll for the reply, with the wait in seconds as an attribute.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageHeaderMessageDetailsResponseEndPoint
{
    [XmlAttribute]
    public string PollInterval { get; set; }

    [XmlText(DataType = "anyURI")]
    public string Value { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageHeaderSenderDetails
{
    public IDAuthentication IDAuthentication { get; set; }

    public string EmailAddress { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class IDAuthentication
{
    public string SenderID { get; set; }

    [XmlElement("Authentication")]
    public IDAuthenticationAuthentication[] Authentication { get; set; }
}

/// <summary>
/// One way of proving the sender: with the clear method, Item is the password, written as Value.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class IDAuthenticationAuthentication
{
    public IDAuthenticationAuthenticationMethod Method { get; set; }

    public string Role { get; set; }

    [XmlElement("Value")]
    public string Item { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public enum IDAuthenticationAuthenticationMethod
{
    clear,
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageGovTalkDetails
{
    [XmlArrayItem("Key", IsNullable = false)]
    public GovTalkMessageGovTalkDetailsKey[] Keys { get; set; }

    [XmlArrayItem("Organisation", IsNullable = false)]
    public string[] TargetDetails { get; set; }

    [XmlElement("ChannelRouting")]
    public GovTalkMessageGovTalkDetailsChannelRouting[] ChannelRouting { get; set; }

    [XmlArrayItem("Error", IsNullable = false)]
    public GovTalkMessageGovTalkDetailsError[] GovTalkErrors { get; set; }
}

/// <summary>
/// A key of the message: its type is an attribute, its value the element's text.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageGovTalkDetailsKey
{
    [XmlAttribute]
    public string Type { get; set; }

    [XmlText]
    public string Value { get; set; }
}

[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageGovTalkDetailsChannelRouting
{
    public GovTalkMessageGovTalkDetailsChannelRoutingChannel Channel { get; set; }

    public DateTime Timestamp { get; set; }

    [XmlIgnore]
    public bool TimestampSpecified { get; set; }
}

/// <summary>
/// The sending product: Item is its URI or its name, as ItemElementName says.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageGovTalkDetailsChannelRoutingChannel
{
    [XmlElement("Name", typeof(string))]
    [XmlElement("URI", typeof(string))]
    [XmlChoiceIdentifier("ItemElementName")]
    public string Item { get; set; }

    [XmlIgnore]
    public ESubs.Model.Interfaces.Messaging.HMRC.Forms.ItemChoiceType ItemElementName { get; set; }

    public string Product { get; set; }

    public string Version { get; set; }
}

namespace ESubs.Model.Interfaces.Messaging.HMRC.Forms
{
    /// <summary>
    /// Which element names the channel: its URI or its name. It sits beside the schema resources
    /// because the schema classes of the forms each have an ItemChoiceType of their own.
    /// </summary>
    [XmlType(Namespace = "http://www.govtalk.gov.uk/CM/envelope", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        Name,
        URI,
    }
}

/// <summary>
/// An error the gateway raised; each text line is one Text element.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/CM/envelope")]
public class GovTalkMessageGovTalkDetailsError
{
    public string RaisedBy { get; set; }

    public string Number { get; set; }

    public string Type { get; set; }

    [XmlElement("Text")]
    public string[] Text { get; set; }

    public string Location { get; set; }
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
