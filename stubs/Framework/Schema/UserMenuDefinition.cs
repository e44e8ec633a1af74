// Stand-in for the object store's menu schema, version 5.1 (Schema.Menu.V5_1): the user's own
// menu file of older versions, read with the XML serializer.
using System.Xml.Serialization;

namespace Schema.Menu.V5_1
{
    [XmlRoot("UserMenuDefinition")]
    public class UserMenuDefinition
    {
        [XmlElement("Option")] public MenuOption[] Options { get; set; }
    }

    public class MenuOption
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Guid { get; set; }
        [XmlAttribute] public OptionType Type { get; set; }
        [XmlElement("Parameter")] public Parameter[] Parameters { get; set; }
        [XmlElement("Option")] public MenuOption[] Options { get; set; }
    }

    public class Parameter
    {
        [XmlAttribute] public ParameterType Type { get; set; }
        [XmlAttribute] public string Value { get; set; }
    }

    public enum OptionType
    {
        Folder,
        Form,
        Workspace,
        WebWorkspace,
        Report,
        ProcessMap,
        Command
    }

    public enum ParameterType
    {
        FormName,
        Report,
        ProcessMapName,
        Command
    }
}
