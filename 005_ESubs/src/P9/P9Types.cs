namespace P9 {
    using System.Xml.Serialization;

    /// <summary>
    /// Tax regime of a tax code in a coding notice (P9); its name prefixes the code.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P9")]
    public enum TaxCodeTypeTaxRegime {
        S, C,
    }
}
