namespace SL1 {
    using System.Xml.Serialization;

    /// <summary>
    /// Plan of a student loan start notice (SL1); its XmlEnum name is the text shown.
    /// </summary>
    [XmlType(Namespace="SL1")]
    public enum StudentLoanStartPlanType {
        [XmlEnum("01")] Item01,
        [XmlEnum("02")] Item02,
        [XmlEnum("04")] Item04,
    }
}
