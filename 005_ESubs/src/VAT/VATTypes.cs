namespace VAT
{
    using System.Xml;
    using System.Xml.Serialization;

    // Types of the VAT declaration request schema that its header and request classes name.

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheaderAgentAddress
    {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class VATDeclarationRequest_ContactDetailsStructure
    {
        public VATDeclarationRequest_ContactDetailsStructureName Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class VATDeclarationRequest_ContactDetailsStructureName
    {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    /// <summary>
    /// Content the schema leaves open, kept as XML.
    /// </summary>
    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class ExtensionPartType
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum VATDeclarationRequestFinalReturn
    {
        yes,
    }
}
