namespace P9 {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A notice of coding for the new tax year (P9).
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P9")]
    [XmlRoot(Namespace="P9", IsNullable=false)]
    public class CodingNoticeP9 {
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        [XmlAttribute]
        public string SequenceNumber { get; set; }

        public string TaxYearEnd { get; set; }

        public NameStructure Name { get; set; }

        public string NINO { get; set; }

        public string WorksNumber { get; set; }

        [XmlElement(DataType="date")]
        public DateTime EffectiveDate { get; set; }

        public CodingNoticeP9CodingUpdate CodingUpdate { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P9")]
    public class CodingNoticeP9CodingUpdate {
        public TaxCodeType TaxCode { get; set; }
    }

    [XmlType(Namespace="P9")]
    public class NameStructure {
        public string Title { get; set; }

        [XmlElement("Forename")]
        public string[] Forename { get; set; }

        public string Surname { get; set; }
    }

    /// <summary>
    /// A tax code, with its week 1 / month 1 marker and tax regime when they apply.
    /// </summary>
    [XmlType(Namespace="P9")]
    public class TaxCodeType {
        [XmlAttribute]
        public TaxCodeTypeWeek1Month1Indicator Week1Month1Indicator { get; set; }

        [XmlIgnore]
        public bool Week1Month1IndicatorSpecified { get; set; }

        [XmlAttribute]
        public TaxCodeTypeTaxRegime TaxRegime { get; set; }

        [XmlIgnore]
        public bool TaxRegimeSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P9")]
    public enum TaxCodeTypeWeek1Month1Indicator {
        X,
    }

    /// <summary>
    /// Tax regime of a tax code in a coding notice (P9); its name prefixes the code.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P9")]
    public enum TaxCodeTypeTaxRegime {
        S, C,
    }
}
