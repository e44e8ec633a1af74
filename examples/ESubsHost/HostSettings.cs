// The host's settings file: the module's configuration (test credentials, the local folders: the vendor message
// server's stored replies, the mailbox), the gateway's URL and the folder of the submission files and logs.
using System;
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

        /// <summary>The settings file; its relative folders are the file's folder's.</summary>
        public static HostSettings Load(string path)
        {
            HostSettings settings;
            using (var reader = File.OpenText(path))
            {
                settings = (HostSettings)new XmlSerializer(typeof(HostSettings)).Deserialize(reader);
            }
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Func<string, string> resolve = location => location == null ? null : Path.Combine(folder, location);
            settings.DataFolder = resolve(settings.DataFolder);
            settings.Configuration.FormDataLocation = resolve(settings.Configuration.FormDataLocation);
            foreach (var credential in settings.Configuration.Credentials)
            {
                credential.LocalSageMessageLocation = resolve(credential.LocalSageMessageLocation);
                credential.LocalMailboxLocation = resolve(credential.LocalMailboxLocation);
            }
            return settings;
        }

        /// <summary>The sample data file, with the folders of the settings where the host keeps its data and log.</summary>
        public XElement LoadData(string path)
        {
            var data = XElement.Load(path);
            Directory.CreateDirectory(DataFolder);
            data.Element("IApplicationDataProvider1").SetElementValue("DataPath", DataFolder);
            data.Element("ISubmissionOptionsDataProvider2").SetElementValue("ComponentLoggingPath", Path.Combine(DataFolder, "SubmissionLog.xml"));
            return data;
        }
    }
}
