// The host's settings file: the module's configuration (test credentials, the vendor message server's URL, the
// local folders), the gateway's URL and the folder of the submission files and logs.
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using ESubs.Model.Interfaces;

namespace ESubsHost
{
    public class HostSettings
    {
        public string GatewayUrl { get; set; }
        public string DataFolder { get; set; }
        public Configuration Configuration { get; set; }

        public static HostSettings Load(string path)
        {
            using (var reader = File.OpenText(path))
            {
                return (HostSettings)new XmlSerializer(typeof(HostSettings)).Deserialize(reader);
            }
        }

        /// <summary>The sample data file, with the folders of the settings where the host keeps its data and log.</summary>
        public XElement LoadData(string path)
        {
            var data = XElement.Load(path);
            var folder = Path.GetFullPath(DataFolder);
            Directory.CreateDirectory(folder);
            data.Element("IApplicationDataProvider1").SetElementValue("DataPath", folder);
            data.Element("ISubmissionOptionsDataProvider2").SetElementValue("ComponentLoggingPath", Path.Combine(folder, "SubmissionLog.xml"));
            return data;
        }
    }
}
