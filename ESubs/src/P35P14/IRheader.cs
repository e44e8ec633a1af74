/*
 * Maps the envelope header: keys, period end, principal and agent contacts, optional currency,
 * manifest, IRmark and sender. Value-typed members without a Specified flag are always written.
 * The standalone Contains root has the same Reference children as the manifest's Contains wrapper.
 */
namespace P35P14
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRheader {

        /// <summary>
        /// Written as a Keys wrapper element holding one Key child per entry. Each Key has a Type
        /// attribute and carries the key as its text.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// Only the date part is written, as yyyy-MM-dd. With no Specified flag, an unset value is
        /// still written, as 0001-01-01.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        /// <summary>
        /// DefaultCurrency is written only while this is true, and the serializer sets it when the
        /// element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderManifest Manifest { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        public IRheaderSender Sender { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRheaderKey {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRheaderPrincipal {
        
        public ContactDetailsStructure Contact { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRheaderAgent {
        
        public string AgentID { get; set; }
        
        public string Company { get; set; }
        
        public InternationalAddressStructure Address { get; set; }
        
        public ContactDetailsStructure Contact { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRheaderManifest {
        
        /// <summary>
        /// Contains wraps the Reference entries, and a null array writes no Contains element at
        /// all.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reference", IsNullable=false)]
        public ContainsReference[] Contains { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class ContainsReference {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Namespace { get; set; }
        
        public string SchemaVersion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string TopElementName { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class IRheaderIRmark {
        
        /// <summary>
        /// Type becomes an attribute and Value becomes the text of the IRmark element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IRheaderIRmarkType Type { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("Contains", Namespace="P35P14", IsNullable=false)]
    public class Contains {
        
        /// <summary>
        /// Unlike the manifest's property, Reference entries repeat directly under this root with
        /// no further wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Reference")]
        public ContainsReference[] Reference { get; set; }
    }
}
