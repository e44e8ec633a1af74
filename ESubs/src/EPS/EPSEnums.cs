namespace EPS {
    using System.Xml.Serialization;

    // Enumerations of the employer payment summary schema. Names that the builders give one
    // schema value are aliases of it.

    [XmlType(Namespace="EPS")]
    public enum EPS_YesType {
        [XmlEnum("yes")] Y,
        Item0 = Y,
    }

    [XmlType(Namespace="EPS")]
    public enum EPS_YesNoType {
        [XmlEnum("yes")] Item1,
        Yes = Item1,
        [XmlEnum("no")] Item0,
        No = Item0,
    }

    [XmlType(Namespace="EPS")]
    public enum EPS_WorkHomeType {
        home,
    }

    [XmlType(AnonymousType=true, Namespace="EPS")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="EPS")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="EPS")]
    public enum IRheaderSender {
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
