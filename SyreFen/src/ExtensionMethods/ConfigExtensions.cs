namespace SyreFen.ExtensionMethods
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Sage.Workspace.Core;

    /// <summary>
    /// Configuration Extension methods
    /// </summary>
    public static class ConfigExtensions
    {
        /// <summary>
        /// ConvertInformationPanelConfigToXml
        /// </summary>
        /// <param name="informationPanelConfig">informationPanelConfig</param>
      /// <returns>XmlElement of InformationPanelConfig object</returns>
        public static XmlElement ConvertConfigToXmlElement(this InformationPanelConfig informationPanelConfig)
        {
            // Each overload funnels into GetXmlElement; only the static type chosen differs, and
            // serialization uses the runtime type.
            return GetXmlElement(informationPanelConfig);
        }

        /// <summary>
        /// ConvertSimplePanelConfigToXml
        /// </summary>
        /// <param name="simplePanelConfig">simplePanelConfig</param>
      /// <returns>XmlElement of SimplePanelConfig object</returns>
        public static XmlElement ConvertConfigToXmlElement(this SimplePanelConfig simplePanelConfig)
        {
            return GetXmlElement(simplePanelConfig);
        }

        /// <summary>
        /// ConvertCompositePanelConfigToXml
        /// </summary>
        /// <param name="compositePanelConfig">compositePanelConfig</param>
      /// <returns>XmlElement of CompositePanelConfig object.</returns>
        public static XmlElement ConvertConfigToXmlElement(this CompositePanelConfig compositePanelConfig)
        {
            return GetXmlElement(compositePanelConfig);
        }

        /// <summary>
        /// ConvertListContentPartConfigToXml
        /// </summary>
        /// <param name="listContentPartConfig">listContentPartConfig</param>
      /// <returns>XmlElement of listContentPartConfig object</returns>
        public static XmlElement ConvertConfigToXmlElement(this ListContentPartConfig listContentPartConfig)
        {
            return GetXmlElement(listContentPartConfig);
        }

        /// <summary>
        /// retuns xml element
        /// </summary>
        /// <param name="obj">object</param>
      /// <returns>returns xml element</returns>
        private static XmlElement GetXmlElement(object obj)
        {
            XmlDocument xDoc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from writing its
            // default xsi and xsd declarations on the root.
            ns.Add(string.Empty, string.Empty); //// no namespaces required.
            XmlElement returnElement = null;

            //// Serialize the object into xml note; the code below dont include namespaces
            XmlSerializer xs = new XmlSerializer(obj.GetType());

            // MemoryStream which we dump the serialized data to.
            MemoryStream ms = new MemoryStream();
            // The serializer writes indented UTF-8 into the memory stream, which is then rewound
            // so Load reads from the start.
            XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
            XmlDocument xmldoc = new XmlDocument();
            xw.Formatting = Formatting.Indented;
            xw.IndentChar = ' ';

            //// Serialize the object.
            xs.Serialize(xw, obj, ns);

            ////Go back to the start of the memory stream.
            ms.Seek(0, SeekOrigin.Begin);

            ////Load it into an XML Documeent.
            xmldoc.Load(ms);

            if (xmldoc.DocumentElement != null)
            {
                // ImportNode deep-copies into xDoc, so the result does not belong to the temporary
                // document. It is never appended to xDoc, so it has no parent. Null is returned
                // when there is no document element.
                returnElement = xDoc.ImportNode(xmldoc.DocumentElement, true) as XmlElement;
            }

            return returnElement;
        }

        /// <summary>
        /// Convert XmlElement to SimplePanelConfig object
        /// </summary>
        /// <param name="xmlElement">xmlElement</param>
      /// <returns>converts xml element the SimplePanelConfig object</returns>
        public static SimplePanelConfig ConvertToSimplePanelConfigObject(this XmlElement xmlElement)
        {
            // Deserialization reads OuterXml, so the element's own name must match
            // SimplePanelConfig's root name, or XmlSerializer throws InvalidOperationException.
            SimplePanelConfig simplePanelConfig = null;

            ////Convert each row into a SimplePanelConfig 
            XmlSerializer xs = new XmlSerializer(typeof(SimplePanelConfig));
            using (TextReader sr = new StringReader(xmlElement.OuterXml))
            {
                simplePanelConfig = (SimplePanelConfig)xs.Deserialize(sr);
            }

            return simplePanelConfig;
        }

        /// <summary>
        /// Convert XmlElement to XElement
        /// </summary>
        /// <param name="xml">xml</param>
      /// <returns>returns xml element</returns>
        public static XElement ToXElement(this XmlElement xml)
        {
            XmlDocument xDoc = new XmlDocument();
            // The element is copied into a fresh document and reparsed from text, so the returned
            // XElement is independent of the source node.
            xDoc.AppendChild(xDoc.ImportNode(xml, true));
            return XElement.Parse(xDoc.InnerXml);
        }
    }
}
