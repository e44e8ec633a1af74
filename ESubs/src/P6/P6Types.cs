namespace P6 {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A notice of coding (P6, or P6B with previous pay and tax).
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P6")]
    [XmlRoot(Namespace="P6", IsNullable=false)]
    public class CodingNoticesP6P6B {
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

        public CodingNoticesP6P6BFormType FormType { get; set; }

        public CodingNoticesP6P6BCodingUpdate CodingUpdate { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P6")]
    public class CodingNoticesP6P6BCodingUpdate {
        public TaxCodeType TaxCode { get; set; }

        public MonetaryStructure TotalPreviousPay { get; set; }

        public MonetaryStructure TotalPreviousTax { get; set; }
    }

    [XmlType(Namespace="P6")]
    public class MonetaryStructure {
        [XmlText]
        public decimal Value { get; set; }
    }

    /// <summary>
    /// 1 for a P6, 2 for a P6B.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P6")]
    public enum CodingNoticesP6P6BFormType {
        [XmlEnum("1")] Item1,
        [XmlEnum("2")] Item2,
    }

    [XmlType(Namespace="P6")]
    public class NameStructure {
        public string Title { get; set; }

        [XmlElement("Forename")]
        public string[] Forename { get; set; }

        public string Surname { get; set; }
    }

    /// <summary>
    /// A tax code, with its week 1 / month 1 marker and tax regime when they apply.
    /// </summary>
    [XmlType(Namespace="P6")]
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

    [XmlType(AnonymousType=true, Namespace="P6")]
    public enum TaxCodeTypeWeek1Month1Indicator {
        X,
    }

    /// <summary>
    /// Tax regime of a tax code in a coding notice (P6); its name prefixes the code.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P6")]
    public enum TaxCodeTypeTaxRegime {
        S, C,
    }
}
