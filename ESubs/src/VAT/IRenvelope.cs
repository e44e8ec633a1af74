namespace VAT
{
    using System.Xml.Serialization;

    // The IR envelope and header of the VAT declaration request.

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    [XmlRoot(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2", IsNullable = false)]
    public partial class IRenvelope
    {
        public IRheader IRheader { get; set; }

        /// <summary>
        /// Created with the envelope: the header builder leaves the declaration for the form
        /// builder to fill.
        /// </summary>
        public VATDeclarationRequest VATDeclarationRequest { get; set; } = new VATDeclarationRequest();
    }

    /// <summary>
    /// The VAT header names the period by its identifier (year and month) rather than an end date.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheader
    {
        [XmlArrayItem("Key", IsNullable = false)]
        public IRheaderKey[] Keys { get; set; }

        public string PeriodID { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheaderKey
    {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheaderPrincipal
    {
        public VATDeclarationRequest_ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheaderIRmark
    {
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
