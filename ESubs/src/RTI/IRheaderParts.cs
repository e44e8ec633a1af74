/*
 * Maps pieces of an RTI message header to and from XML through XmlSerializer. Each property is a
 * plain get/set over a private field, and the serializer attributes on it decide what it becomes
 * in the XML: an attribute, the element's own text, a repeated element or a wrapped list. A header
 * principal and an agent both carry an RTI_ContactDetailsStructure; the agent also has an ID, a
 * company name and an IRheaderAgentAddress. A manifest lists references to other schemas, and
 * IRheaderIRmark holds a typed text value. None of the classes checks its values, so what is
 * written is exactly what the caller has set.
 */
namespace RTI {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTI_ContactDetailsStructureEmail {

        /// <summary>
        /// Type is a value type and cannot be null, so TypeSpecified is what marks it absent: the
        /// Type attribute is written only while that flag is true.
        /// </summary>
        private RTI_WorkHomeType typeField;

        /// <summary>
        /// XmlSerializer pairs this flag with Type by its name. When the flag is false the
        /// attribute is skipped, and when a document containing the attribute is read the flag is
        /// set to true. Setting Type on its own leaves the flag false, so the attribute would
        /// silently not be written.
        /// </summary>
        private bool typeFieldSpecified;

        /// <summary>
        /// This works like Type: Preferred reaches the XML only while PreferredSpecified is true,
        /// and an unflagged value is dropped without any error.
        /// </summary>
        private RTI_YesNoType preferredField;

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself; it only steers whether Preferred is
        /// emitted, and reading sets it to true when the attribute was present.
        /// </summary>
        private bool preferredFieldSpecified;

        /// <summary>
        /// Value becomes the text content of the element itself, next to the Type and Preferred
        /// attributes; a null value leaves the element with no text.
        /// </summary>
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RTI_WorkHomeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RTI_YesNoType Preferred {
            get {
                return this.preferredField;
            }
            set {
                this.preferredField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredSpecified {
            get {
                return this.preferredFieldSpecified;
            }
            set {
                this.preferredFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class IRheaderPrincipal {

        /// <summary>
        /// The principal has only this contact block; a null contact leaves the Contact element out
        /// of the output entirely.
        /// </summary>
        private RTI_ContactDetailsStructure contactField;

        /// <remarks/>
        public RTI_ContactDetailsStructure Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class IRheaderAgent {

        /// <summary>
        /// AgentID and Company are plain strings that nothing here checks; a null one is left out
        /// of the written XML.
        /// </summary>
        private string agentIDField;

        private string companyField;

        /// <summary>
        /// When Address is null, no Address element is written for the agent.
        /// </summary>
        private IRheaderAgentAddress addressField;

        private RTI_ContactDetailsStructure contactField;

        /// <remarks/>
        public string AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }

        /// <remarks/>
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }

        /// <remarks/>
        public IRheaderAgentAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        /// <remarks/>
        public RTI_ContactDetailsStructure Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class IRheaderAgentAddress {

        /// <summary>
        /// Each array entry becomes its own Line element directly under the address, with no
        /// wrapper element. Reading collects the lines back in document order, and a null array
        /// writes no lines.
        /// </summary>
        private string[] lineField;

        private string postCodeField;

        private string countryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public string[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }

        /// <remarks/>
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }

        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class IRheaderManifest {

        /// <summary>
        /// This array is written as one Contains element wrapping one Reference element per entry.
        /// Because IsNullable is false, a null entry produces no element rather than a nil-marked
        /// one.
        /// </summary>
        private IRheaderManifestReference[] containsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reference", IsNullable = false)]
        public IRheaderManifestReference[] Contains {
            get {
                return this.containsField;
            }
            set {
                this.containsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class IRheaderManifestReference {

        /// <summary>
        /// The anyURI type on Namespace and the NCName type on TopElementName only describe the XML
        /// schema type. The values are held as ordinary strings, and nothing in this class checks
        /// their format.
        /// </summary>
        private string namespaceField;

        private string schemaVersionField;

        private string topElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "anyURI")]
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }

        /// <remarks/>
        public string SchemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "NCName")]
        public string TopElementName {
            get {
                return this.topElementNameField;
            }
            set {
                this.topElementNameField = value;
            }
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class IRheaderIRmark {

        /// <summary>
        /// There is no Specified flag here, so the Type attribute is always written, even when it
        /// was never set and still holds the enum's zero value.
        /// </summary>
        private IRheaderIRmarkType typeField;

        /// <summary>
        /// Value is written as the element's text content, next to the Type attribute.
        /// </summary>
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IRheaderIRmarkType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
