/*
 * Builds a ClientOptions value from up to four optional settings providers plus two paths fixed at
 * construction. ReadData makes a new object on each call and copies values from each provider that
 * is not null. Properties whose provider is null keep whatever default ClientOptions gives them.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class ClientOptionsDataReader : DataReader<ClientOptions>
    {
        private readonly ISubmissionOptionsDataProvider1 _provider1; // Submission settings
        private readonly ISubmissionOptionsDataProvider2 _provider2; // Submission logging
        private readonly ISubmissionOptionsDataProvider3 _provider3; // Late filing of FPS's
        private readonly IRTIOptionsDataProvider1 _provider1RTI; // RTI related features
        private readonly string _componentMailLogFolder;
        private readonly string _helpFilePath;

        /// <summary>
        /// Null providers are accepted here and only checked in ReadData. The two path strings are
        /// stored unchecked.
        /// </summary>
        public ClientOptionsDataReader(string componentMailLogFolder, string helpFilePath, 
                        ISubmissionOptionsDataProvider1 provider1,
                        ISubmissionOptionsDataProvider2 provider2,
                        ISubmissionOptionsDataProvider3 provider3, 
                        IRTIOptionsDataProvider1 provider1RTI)
        {
            _componentMailLogFolder = componentMailLogFolder;
            _helpFilePath = helpFilePath;
            _provider1 = provider1;
            _provider2 = provider2;
            _provider3 = provider3;
            _provider1RTI = provider1RTI;
        }

        public override ClientOptions ReadData()
        {
            var data = new ClientOptions();

            // Each provider is guarded on its own, so one missing provider does not stop the
            // others' values from being copied.
            if (_provider1 != null)
            {
                data.AutoCheckNewMail = _provider1.AutoRetrieveNotif;
            }

            if (_provider2 != null)
            {
                data.SupportsDisconnection = _provider2.SupportsDisconnection;
                data.DisconnectionText = _provider2.DisconnectionText;
                data.UseComponentLogging = _provider2.UseComponentLogging;
                data.ComponentSubmissionLogPath = _provider2.ComponentLoggingPath;
            }

            if (_provider3 != null)
            {
                data.AutoDetectLateFPS = _provider3.AutoDetectLateFPS;
            }

            if (_provider1RTI != null)
            {
                data.RTIEnabled = _provider1RTI.RTIEnabled;
            }

            // Set after all the provider checks, so these two paths are copied even when every
            // provider is null.
            data.ComponentMailLogFolder = _componentMailLogFolder;
            data.HelpFilePath = _helpFilePath;

            return data;
        }

    }
}
