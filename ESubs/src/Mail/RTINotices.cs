using System;
using System.Xml;
using System.Xml.Serialization;

// Schema classes of the RTI notices in the tax office's mailbox, read by the RTI mail loader: the
// NINO notice about one employee, and the generic notification whose content is an Information or
// a Change element.

/// <summary>
/// A notice about an employee's NINO; MessageID gives its kind.
/// </summary>
[XmlType(AnonymousType=true, Namespace="RTINot")]
[XmlRoot(Namespace="RTINot", IsNullable=false)]
public class RTINot {
    [XmlElement(DataType="date")]
    public DateTime IssueDate { get; set; }

    [XmlAttribute]
    public string SequenceNumber { get; set; }

    public string MessageID { get; set; }

    public string CorrelationID { get; set; }

    public string EmployerRef { get; set; }

    public RTINotName Name { get; set; }

    public string NINOProvided { get; set; }

    public string NINOToUse { get; set; }

    public string PayId { get; set; }
}

[XmlType(AnonymousType=true, Namespace="RTINot")]
public class RTINotName {
    public string Ttl { get; set; }

    [XmlElement("Fore")]
    public string[] Fore { get; set; }

    public string Sur { get; set; }
}

[XmlType(AnonymousType=true, Namespace="GenericNotification")]
[XmlRoot(Namespace="GenericNotification", IsNullable=false)]
public class GenericNotification {
    [XmlElement(DataType="date")]
    public DateTime IssueDate { get; set; }

    [XmlAttribute]
    public string SequenceNumber { get; set; }

    public string EmployerRef { get; set; }

    public string MessageTypeID { get; set; }

    public string MessageTypeTitle { get; set; }

    public string MessageText { get; set; }

    public GenericNotificationContent Content { get; set; }
}

/// <summary>
/// The notification's content, kept as XML.
/// </summary>
[XmlType(AnonymousType=true, Namespace="GenericNotification")]
public class GenericNotificationContent {
    [XmlAnyElement]
    public XmlElement[] Any { get; set; }
}

[XmlType(AnonymousType=true, Namespace="GenericNotification")]
[XmlRoot(Namespace="GenericNotification", IsNullable=false)]
public class Information {
    [XmlElement("InformationItem")]
    public InformationItemType[] InformationItem { get; set; }
}

/// <summary>
/// Items of information, and the values the employer is asked to change.
/// </summary>
[XmlType(AnonymousType=true, Namespace="GenericNotification")]
[XmlRoot(Namespace="GenericNotification", IsNullable=false)]
public class Change {
    [XmlElement("InformationItem")]
    public InformationItemType[] InformationItem { get; set; }

    [XmlElement("ActionItem")]
    public ActionItemType[] ActionItem { get; set; }
}

[XmlType(Namespace="GenericNotification")]
public class InformationItemType {
    public string DisplayName { get; set; }

    public ItemValueType Value { get; set; }
}

[XmlType(Namespace="GenericNotification")]
public class ActionItemType {
    public string DisplayName { get; set; }

    public ItemValueType Value { get; set; }

    public ItemValueType PreviousValue { get; set; }
}

[XmlType(Namespace="GenericNotification")]
public class ItemValueType {
    [XmlText]
    public string Value { get; set; }
}
