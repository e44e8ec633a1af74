// Stand-in for the actions schema (Schema.Actions.V7_0): the actions a list content part can
// offer, with the fields each needs, as XmlSerializer classes; the store's action files hold an
// ActionLibrary of them.
using System.Xml.Serialization;

namespace Schema.Actions.V7_0
{
    public class Action
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Caption { get; set; }

        [XmlElement("RequiredField")]
        public RequiredField[] RequiredField { get; set; }
    }

    public class RequiredField
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("AlternativeName")]
        public AlternativeName[] AlternativeName { get; set; }
    }

    public class AlternativeName
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    public class ActionLibrary
    {
        public Action[] Actions { get; set; }
    }
}
