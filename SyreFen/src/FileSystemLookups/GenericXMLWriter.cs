/*
 * Builds an XML document that wraps one view node inside a DesktopLibrary/ViewLibrary/Views
 * structure. The node's inner XML and its attributes are copied into a new View element. An XML
 * declaration and xsi/xsd namespace declarations are added on the root.
 */
namespace SyreFen.FileSystemLookups
{
    using System.Xml;

    /// <summary>
    /// Generic XML Writer 
    /// </summary>
    public class GenericXMLWriter
    {
        /// <summary>
        /// Initializes a new instance of the GenericXMLWriter class.
        /// </summary>
        public GenericXMLWriter()
        {
        }

        #region XML Helpers

        /// <summary>
        /// Createes Modification Document
        /// </summary>
        /// <param name="viewNode">viewNode</param>
      /// <returns>modification document</returns>
        private XmlDocument CreateModificationDocument(XmlNode viewNode)
        {
            XmlDocument document = new XmlDocument();
            XmlDeclaration xmldecl;

            // Declares version 1.0 and utf-8 with no standalone value.
            xmldecl = document.CreateXmlDeclaration("1.0", "utf-8", null);

            //// Create the root element
            XmlElement root = document.CreateElement("DesktopLibrary");

            XmlAttribute xsiAttribute = document.CreateAttribute("xmlns:xsi");
            XmlAttribute xsdAttribute = document.CreateAttribute("xmlns:xsd");
            xsiAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";
            xsdAttribute.Value = "http://www.w3.org/2001/XMLSchema";

            root.Attributes.Append(xsiAttribute);
            root.Attributes.Append(xsdAttribute);

            // The document has no root yet, so DocumentElement is null and the declaration is
            // simply added first. The root is appended after it, keeping the declaration ahead of
            // the root as XML requires.
            document.InsertBefore(xmldecl, document.DocumentElement);
            document.AppendChild(root);

            XmlElement viewLibrary = document.CreateElement("ViewLibrary");
            XmlElement viewsElem = document.CreateElement("Views");
            XmlElement originalViews = document.CreateElement("View");
            // Copies the content as markup text into the new document. The element's own name is
            // always View, whatever the source node was called.
            originalViews.InnerXml = viewNode.InnerXml;

            XmlAttribute attr;
            // Attributes are recreated by name and value because nodes from another document
            // cannot be appended directly.
            foreach (XmlAttribute attrib in viewNode.Attributes)
            {
                attr = document.CreateAttribute(attrib.Name);
                attr.Value = attrib.Value;
                originalViews.Attributes.Append(attr);
            }

            viewsElem.AppendChild(originalViews);
            viewLibrary.AppendChild(viewsElem);

            if (document.DocumentElement != null)
            {
                // Places ViewLibrary as the first child of the root.
                document.DocumentElement.PrependChild(viewLibrary);
            }

            return document;
        }

        #endregion
    }
}
