using System.Xml.Serialization;

namespace StandardDesktop
{
    /// <summary>
    /// FormSearchTag Metadata Class
    /// </summary>
    public class FormSearchTag
    {
        ///<summary>
        /// action "action" of the Search Tag
        /// </summary>
        [XmlAttribute]

        public string action;
        ///<summary>
        /// value "value" of the Search Tag, which is the value of the parameter name
        /// </summary>
        [XmlAttribute]

        public string value;
    }
}
