/*
 * Describes one contact's XML shape: an optional name followed by any number of Email, Telephone
 * and Fax elements, each repeated directly under the contact with no wrapper element. Fax entries
 * reuse the telephone type under their own element name.
 */
namespace P35P14
{
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="P35P14")]
    public class ContactDetailsStructure {
        
        public NameStructure Name { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public EmailStructure[] Email { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Telephone")]
        public TelephoneStructure[] Telephone { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Fax")]
        public TelephoneStructure[] Fax { get; set; }
    }
}
