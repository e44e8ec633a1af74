// The host's settings file: the module's configuration (test credentials, the local folders: the vendor message
// server's stored replies, the mailbox), the gateway's URL and the folder of the submission files and logs.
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

        /// <summary>The settings file; a relative folder of the vendor's stored replies is the file's.</summary>
        public static HostSettings Load(string path)
        {
            HostSettings settings;
            using (var reader = File.OpenText(path))
            {
                settings = (HostSettings)new XmlSerializer(typeof(HostSettings)).Deserialize(reader);
            }
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (var credential in settings.Configuration.Credentials)
            {
                credential.LocalSageMessageLocation = credential.LocalSageMessageLocation == null ? null : Path.Combine(folder, credential.LocalSageMessageLocation);
            }
            return settings;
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
