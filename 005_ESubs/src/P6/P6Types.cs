namespace P6 {
    using System.Xml.Serialization;

    /// <summary>
    /// Tax regime of a tax code in a coding notice (P6); its name prefixes the code.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P6")]
    public enum TaxCodeTypeTaxRegime {
        S, C,
    }
}
