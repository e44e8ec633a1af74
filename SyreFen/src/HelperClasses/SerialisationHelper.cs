namespace SyreFen.HelperClasses
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using SyreFen.TextEditor;

    /// <summary>
    /// Turns the parts of a workspace (views) into the XML the editor shows, and back.
    /// </summary>
    public static class SerialisationHelper
    {
        /// <summary>
        /// The view read by the last successful SaveView.
        /// </summary>
        [CLSCompliant(false)]
        public static Schema.V7_0.View SavedView { get; private set; }

        /// <summary>
        /// The part as indented XML, the stream positioned at its start.
        /// </summary>
        public static MemoryStream SerializeWorkspacePart(object partObject)
        {
            var stream = new MemoryStream();
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                new XmlSerializer(partObject.GetType()).Serialize(writer, partObject, namespaces);
            }

            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The view the text holds; text that is not a view throws InvalidOperationException.
        /// </summary>
        [CLSCompliant(false)]
        public static Schema.V7_0.View CreateViewFromInputText(string inputText)
        {
            using (var reader = new StringReader(inputText))
            {
                return (Schema.V7_0.View)new XmlSerializer(typeof(Schema.V7_0.View)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Reads the edited view from the whole stream into SavedView; XML in error throws an
        /// ErrorInXMLDocumentException that tells where.
        /// </summary>
        public static bool SaveView(Stream stream)
        {
            stream.Position = 0;
            try
            {
                SavedView = (Schema.V7_0.View)new XmlSerializer(typeof(Schema.V7_0.View)).Deserialize(stream);
            }
            catch (InvalidOperationException ioe) when (ioe.InnerException is XmlException)
            {
                throw new ErrorInXMLDocumentException("Error in XML Document", ioe.Message, true, (XmlException)ioe.InnerException);
            }

            return SavedView != null;
        }
    }
}
