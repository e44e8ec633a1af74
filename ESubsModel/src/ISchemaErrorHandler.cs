/*
 * Contract mapping an invalid XmlNode to ErrorInfo and running a cleanse that returns bool.
 */
using System.Xml;

namespace ESubs.Model
{
    public interface ISchemaErrorHandler
    {
        ErrorInfo GetErrorInfo(XmlNode invalidNode);

        bool Cleanse();
    }
}
