// Stand-in for the framework's workspace panels (Sage.Workspace.Core.Panel): an information panel
// and a composite panel read their configuration from a panel's XML element.
using System.Xml;
using System.Xml.Serialization;

namespace Sage.Workspace.Core.Panel
{
    public class InformationPanel
    {
        public object PanelConfig { get; protected set; }

        /// <summary>Reads the configuration; false when the element holds none of this panel's kind.</summary>
        public bool ConfigurePanel(XmlElement element)
        {
            PanelConfig = null;
            if (element == null)
            {
                return false;
            }

            var serializer = new XmlSerializer(ConfigType);
            using (var reader = new XmlNodeReader(element))
            {
                if (!serializer.CanDeserialize(reader))
                {
                    return false;
                }

                PanelConfig = serializer.Deserialize(reader);
            }

            return true;
        }

        protected virtual System.Type ConfigType
        {
            get { return typeof(InformationPanelConfig); }
        }
    }

    public class CompositePanel : InformationPanel
    {
        protected override System.Type ConfigType
        {
            get { return typeof(CompositePanelConfig); }
        }
    }
}
