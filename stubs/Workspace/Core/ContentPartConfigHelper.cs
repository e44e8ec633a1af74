// Stand-in for the framework's content-part configuration helper
// (Sage.Workspace.Core.ContentPartConfigHelper): reads a configuration from, and writes it to, the
// XML element that a view keeps it in.
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Sage.Workspace.Core
{
    public static class ContentPartConfigHelper
    {
        /// <summary>The configuration held by the element, as the given type; a new one when there is no element.</summary>
        public static object ParseConfig(XmlElement element, Type configType)
        {
            if (element == null)
            {
                return Activator.CreateInstance(configType);
            }

            // The element's own name is taken as the root, so a details configuration also reads as a list one.
            var serializer = new XmlSerializer(configType, new XmlRootAttribute(element.LocalName));
            using (var reader = new XmlNodeReader(element))
            {
                return serializer.Deserialize(reader);
            }
        }

        public static XmlElement SerializeConfig(object config, Type configType)
        {
            var document = new XmlDocument();
            using (var writer = new StringWriter())
            {
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                new XmlSerializer(configType).Serialize(writer, config, namespaces);
                document.LoadXml(writer.ToString());
            }

            return document.DocumentElement;
        }
    }
}
