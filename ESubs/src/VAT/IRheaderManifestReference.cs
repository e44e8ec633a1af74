namespace VAT
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheaderManifestReference {
        
        private string namespaceField;
        
        private string schemaVersionField;
        
        private string topElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
        
        public string SchemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string TopElementName {
            get {
                return this.topElementNameField;
            }
            set {
                this.topElementNameField = value;
            }
        }
    }
}
