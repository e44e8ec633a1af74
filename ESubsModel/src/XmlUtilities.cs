/*
 * XmlSerializer helpers that convert objects to and from streams, strings, files, XmlDocument and
 * XmlElement. There are also helpers that map an enum to its XML name and extract a GovTalk body.
 * The layers build on one another: ToFile uses ToStream, FromFile uses FromStream, FromXmlElement
 * uses FromString, and GetBody uses FromXmlElement. On failure, writers return false or an empty
 * string and log. Readers return default(T), and FromFile and FromString do so without logging.
 * ToXmlDocument, ToXmlElement and XmlElementFromFile catch nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ESubs.Model
{
    public static class XmlUtilities
    {
        /// <summary>
        /// The serializer is built outside the try, so a type that cannot be serialized throws
        /// instead of returning false. Disposing the XmlTextWriter also closes the stream passed
        /// in.
        /// </summary>
        public static bool ToStream<T>(T item, Stream stream)
        {
            XmlSerializer s = new XmlSerializer(typeof(T));

            try
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                string gtns = string.Empty;

                if (item is GovTalkMessage)
                {
                    gtns = "http://www.govtalk.gov.uk/CM/envelope"; //Namespace of the GovTalkMessage root node
                }

                // Binding the empty prefix suppresses XmlSerializer's default xsi and xsd
                // declarations. For GovTalkMessage, the empty prefix maps to the envelope
                // namespace, so the root is written without a prefix.
                ns.Add("", gtns);
                using (XmlTextWriter tw = new XmlTextWriter(stream, System.Text.Encoding.UTF8))
                {
                    s.Serialize(tw, item, ns);
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to serialize object of type " + typeof(T));
            }

            return false;
        }

        /// <summary>
        /// Returns an empty string when serialization fails. UTF8StringWriter makes the declaration
        /// read utf-8.
        /// </summary>
        public static string ToString<T>(T item)
        {
            string s = string.Empty;
            XmlSerializer xmlizer = new XmlSerializer(typeof(T));

            try
            {
                using (StringWriter sw = new UTF8StringWriter())
                {
                    xmlizer.Serialize(sw, item);
                    s = sw.ToString();
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to serialize object of type " + typeof(T) + " to string.");
            }

            return s;
        }

        /// <summary>
        /// The stream is rewound to 0 so that Load reads the serialized XML from the start.
        /// </summary>
        public static XmlDocument ToXmlDocument<T>(this T item)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            using (MemoryStream stream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(stream, System.Text.Encoding.UTF8))
                {
                    serializer.Serialize(writer, item);
                    stream.Position = 0;

                    doc.Load(stream);
                }
            }

            return doc;
        }

        public static XmlElement ToXmlElement<T>(this T item)
        {
            XmlDocument doc = ToXmlDocument(item);

            return doc.DocumentElement;
        }

        /// <summary>
        /// Joins the folder and file name with Path.Combine.
        /// </summary>
        public static bool ToFile<T>(T serializableItem, string folderPath, string fileName)
        {
            string fullPath = Path.Combine(folderPath, fileName);
            return ToFile(serializableItem, fullPath);
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. ToStream closes the stream it is given. A
        /// failure to open the file is logged and returns false.
        /// </summary>
        public static bool ToFile<T>(T serializableItem, string fullPath)
        {
            try
            {
                return ToStream(serializableItem, new FileStream(fullPath, FileMode.Create, FileAccess.Write));
            }
            catch (Exception e)
            {
                Logger.Log(e, "Unable to write xml file " + fullPath);
            }

            return false;
        }

        /// <summary>
        /// Null stream, or invalid XML, gives default(T). Disposing the reader closes the stream.
        /// </summary>
        public static T FromStream<T>(Stream stream)
        {
            T result = default(T);

            if (stream != null)
            {
                XmlSerializer xmlizer = new XmlSerializer(typeof(T));

                using (TextReader tr = new StreamReader(stream))
                {
                    try
                    {
                        result = (T)xmlizer.Deserialize(tr);
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e, "Failed to deserialize object of type " + typeof(T));
                    }
                }
            }

            return result;
        }

        public static T FromFile<T>(string folderPath, string fileName)
        {
            return FromFile<T>(Path.Combine(folderPath, fileName));
        }

        /// <summary>
        /// A missing or unreadable file gives default(T) with nothing logged.
        /// </summary>
        public static T FromFile<T>(string filePath)
        {
            try
            {
                return FromStream<T>(File.OpenRead(filePath));
            }
            catch (Exception)
            {
                // No logging here
            }

            return default(T);
        }

        /// <summary>
        /// Extension on string. Bad XML, or a null string rejected by StringReader, gives
        /// default(T) without logging. Serializer construction is outside the try and can throw.
        /// </summary>
        public static T FromString<T>(this string s)
        {
            T result = default(T);
            XmlSerializer xmlizer = new XmlSerializer(typeof(T));

            try
            {
                using (TextReader tr = new StringReader(s))
                {
                    result = (T)xmlizer.Deserialize(tr);
                }
            }
            catch (Exception)
            {
                // No logging here
            }

            return result;
        }

        /// <summary>
        /// Round-trips through the element's OuterXml text.
        /// </summary>
        public static T FromXmlElement<T>(this XmlElement xmlElement)
        {
            return FromString<T>(xmlElement.OuterXml);
        }

        /// <summary>
        /// Throws if the file is missing or holds invalid XML.
        /// </summary>
        public static XmlElement XmlElementFromFile(string fileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(File.ReadAllText(fileName));

            return xmlDoc.DocumentElement;
        }

        /// <summary>
        /// Returns the XmlEnum name when the member has one, else its member name. enumValue must
        /// be a single named member: a combined or undefined value has no field of that "G" name,
        /// so GetField returns null.
        /// </summary>
        public static string StringFromEnum(Enum enumValue)
        {
            FieldInfo fieldInfo = enumValue.GetType().GetField(enumValue.ToString("G"));

            if (fieldInfo.IsDefined(typeof(XmlEnumAttribute), false))
            {
                return ((XmlEnumAttribute)fieldInfo.GetCustomAttributes(typeof(XmlEnumAttribute), false)[0]).Name;
            }

            return enumValue.ToString("G");
        }

        /// <summary>
        /// Only the first element of Body.Any is read. A null message, a null body, a null Any
        /// array or an empty one gives default(T).
        /// </summary>
        public static T GetBody<T>(GovTalkMessage message)
        {
            if (message != null && message.Body != null && message.Body.Any != null && message.Body.Any.Length > 0)
            {
                return FromXmlElement<T>(message.Body.Any[0]);
            }

            return default(T);
        }
    }
}
