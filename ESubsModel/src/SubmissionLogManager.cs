using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Keeps an in-memory copy of the submission log file. Entries change only in memory until
    /// SaveToFile writes the whole log back to LogFilePath.
    /// </summary>
    public class SubmissionLogManager : ISubmissionLogManager, IEPSSubmissionLogManager, ISubmissionLogConverter
    {
        private readonly IOutgoingFormData _clientData;
        private readonly ISubmissionReconnector _reconnecter;
        private readonly IXmlFileHandler _fileHandler;
        private readonly IEPSLogReader _epsLogReader;
        private string _logFilePath;
        private bool _readFailed;
        private bool _logLoadFailed;
        private readonly List<ISubmissionFileLoaderProxy> _fileLoaders = new List<ISubmissionFileLoaderProxy>();

        public SubmissionLogManager(IXmlFileHandler fileHandler)
            : this(fileHandler, null, null)
        {
            
        }

        public SubmissionLogManager(IXmlFileHandler fileHandler, IEPSLogReader epsLogReader)
            : this(fileHandler, null, null, epsLogReader)
        {

        }

        /// <summary>
        /// Without an explicit reader, the 2021 EPS log reader is used. This also applies to the
        /// single-argument constructor.
        /// </summary>
        public SubmissionLogManager(IXmlFileHandler fileHandler, IOutgoingFormData clientData, ISubmissionReconnector reconnecter)
            : this(fileHandler, clientData, reconnecter, new EpsLogReader2021())
        {

        }

        public SubmissionLogManager(IXmlFileHandler fileHandler, IOutgoingFormData clientData, ISubmissionReconnector reconnecter, IEPSLogReader epsLogReader)
        {
            _clientData = clientData;
            _reconnecter = reconnecter;
            _fileHandler = fileHandler;
            _epsLogReader = epsLogReader;
        }

        /// <summary>
        /// File loaders need to be able to take a GovTalkMessage and return an IMovableFormLoader
        /// loader so the data can be reused. The problem is the object created would a generic
        /// extending type, e.g. ForeignPensionMover1314 and the object that calls this would need to be generic
        /// which means a set of named method for each type for any generic method. RegisterSubmissionFileLoader
        /// uses a proxy to avoid this
        /// </summary>
        /// <param name="fileLoader"></param>
        public void RegisterSubmissionFileLoader(ISubmissionFileLoaderProxy fileLoader)
        {
            _fileLoaders.Add(fileLoader);
        }

        /// <summary>
        /// Setting the path replaces the in-memory log with the file's contents, so entries that
        /// were added but not saved are discarded.
        /// </summary>
        public string LogFilePath
        {
            get { return _logFilePath; }
            set
            {
                var fileInfo = new FileInfo(value);
                if (!fileInfo.Directory.Exists)
                {
                    // A directory that cannot be created is not reported here. The read below then
                    // falls back to an empty log.
                    try
                    {
                        fileInfo.Directory.Create();
                    }
                    catch(Exception)
                    {
                        // Ignored
                    }
                }

                _logFilePath = value;

                // Read never returns null, so LogEntries stays usable after a missing or
                // unreadable file.
                _logData = Read(_logFilePath);
                _logLoadFailed = _readFailed;

                if (_epsLogReader != null)
                {
                    // Used when looking for matching submission data
                    // see GetLatestSuccessfulEPSData
                    _epsLogReader.SubmissionFilesPath = new FileInfo(this._logFilePath).DirectoryName;
                }
            }
        }

        private SubmissionLog _logData = new SubmissionLog();

        public List<SubmissionStateData> LogEntries
        {
            get { return _logData.Entries; }
        }

        /// <summary>
        /// Returns null when the file cannot be read or no loader is registered for the entry's
        /// CompositeFormType. The cause is only logged.
        /// </summary>
        public ILogDetails ReadLogDetails(SubmissionStateData logEntry)
        {
            var logFilename = logEntry.FileName;
            try
            {
                // If the log file path is network share, data.FormFilename, is
                // only the remainder of the file name and not the complete UNC path & filename
                logFilename = Path.Combine(LogFileDirectory, logEntry.FileName);
                // Path.Combine returns FileName unchanged if it is already rooted. A relative name
                // resolves against the log's directory.
                var governmentTalkMessage = _fileHandler.Read<GovTalkMessage>(logFilename);

                // Only the first loader registered for a form type is used.
                var loader = _fileLoaders.Find(fileLoaderEntry => fileLoaderEntry.CompositeFormType == logEntry.CompositeFormType);

                if (loader != null)
                {
                    return loader.Load(governmentTalkMessage);
                }

                Logger.Log(LogEntryType.Error, "File Loader not registered for " + logEntry.FormType);
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to read log data from " + logFilename);
            }

            return null;
        }

        /// <summary>
        /// Reconnection updates the log file itself. Unless only a retrieval mail was sent, the
        /// caller's object is reloaded from disk to pick up the new status.
        /// </summary>
        public SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData)
        {
            var result = _reconnecter.ReconnectSubmission(submissionStateData, _clientData);

            if (result != SubmissionResult.ConnectionRetrievalMailSent)
            {
                RefreshData(submissionStateData);
            }

            return result;
        }

       /// <summary>
       /// Saves a known submission status result to the submission log structure.
       /// Does not currently explicitly call IEPSSubmissionLogManager.SetEPSIssueFlag
       /// </summary>
       /// <param name="submissionState"></param>
       /// <returns>Wether data was written to file or not</returns>
        public bool UpdateSubmission(SubmissionStateData submissionState)
        {
            // Only Status, SubmissionErrors and HMRCMessage are copied onto an existing entry. Its
            // other fields keep their logged values.
            var submission = _logData.Entries.Find(e => e.SubmissionGUID == submissionState.SubmissionGUID);
            if (submission != null)
            {
                submission.Status = submissionState.Status;
                submission.SubmissionErrors = submissionState.SubmissionErrors;
                submission.HMRCMessage = submissionState.HMRCMessage;
            }
            else
            {
                AddItem(submissionState);
            }

            return SaveToFile();
        }

        /// <summary>
        /// An empty list returns true without rewriting the file.
        /// </summary>
        public bool DeleteSubmissions(List<SubmissionStateData> submissions)
        {
            if (submissions.Count == 0) return true;

            foreach (var submission in submissions)
            {
                // Removes every entry sharing the GUID, so duplicates are removed too.
                _logData.Entries.RemoveAll(e => e.SubmissionGUID == submission.SubmissionGUID);
            }

            return SaveToFile();
        }

        /// <summary>
        /// With today on 31 March, the cutoff is 2 March, so 1 March is expired while 2 March is
        /// not.
        /// </summary>
        public bool IsPastGatewayExpiryDate(SubmissionStateData submissionState)
        {
            // There is only 30 days to receive a response from HMRC before a submission
            // expires and messages cannot be retrieved
            return submissionState.Date < DateCalculator.Today.AddDays(-29);
        }

        /// <summary>
        /// Returns null for any other tax year, so callers must handle null.
        /// </summary>
        public IEPSSummary GetLatestSuccessfulEPSData(int taxYearStart)
        {
            // Only the 2015 tax year has EPS checks on logged submissions
            if (taxYearStart == 2015)
            {
                return _epsLogReader.GetLatestSuccessfulEPSData(12, _logData);
            }

            return null;
        }

        /// <summary>
        /// Whether there is a issue for which an logged EPS affects FPS submissions, e.g.
        /// Start dates fall between EPS ranges
        /// </summary>
        /// <param name="taxYearStart"></param>
        /// <returns></returns>
        public bool GetEPSIssueFlag(int taxYearStart)
        {
            return (taxYearStart == 2015 && _logData.EPSIssue2015_2016);
        }

        /// <summary>
        /// Other tax years return false and nothing is written.
        /// </summary>
        public bool SetEPSIssueFlag(int taxYearStart, bool value)
        {
            if (taxYearStart == 2015)
            {
                _logData.EPSIssue2015_2016 = value;
                return SaveToFile();
            }

            return false;
        }

        /// <summary>
        /// Each converted entry gets a fresh GUID. It is only added in memory; SaveToFile must be
        /// called to persist it.
        /// </summary>
        public bool Convert(ISubmissionLogConverterDataProvider1 dataProvider)
        {
            var data = new SubmissionStateData
            {
                        SubmissionGUID = Guid.NewGuid().ToString(),
                        CorrelationID = dataProvider.CorrelationId,
                        FormType = dataProvider.FormType,
                        Status = dataProvider.Status,
                        Date = dataProvider.Date,
                        PertainsToDate = dataProvider.PertainsToDate,
                        FormCount = dataProvider.FormCount
            };

            return AddItem(data);
        }

        public SubLogConversionStatus HasConvertedLogEntries()
        {
            if (_logData == null)
            { 
                Logger.Log(LogEntryType.Error, "Submission log data has not been loaded");
                return SubLogConversionStatus.NotConverted;
            }

            // A non-empty CompanyId is the only marker that conversion has happened.
            return (!string.IsNullOrEmpty(_logData.CompanyId)) ? SubLogConversionStatus.Converted : SubLogConversionStatus.NotConverted;
        }

        /// <summary>
        /// Not persisted until SaveToFile is called.
        /// </summary>
        public void SetCompanyId(string companyId)
        {
            _logData.CompanyId = companyId;
        }

        public bool SaveToFile()
        {
            if (_fileHandler == null)
            {
                Logger.Log(LogEntryType.Error, "No file handler assigned to log");
                return false;
            }

            if (_logLoadFailed)
            {
                Logger.Log(LogEntryType.Error, "Submission log could not be loaded, not overwriting " + LogFilePath);
                return false;
            }

            // Writes the entire log, overwriting the file at LogFilePath.
            return _fileHandler.Write<SubmissionLog>(_logData, LogFilePath);
        }

        private string LogFileDirectory
        {
            get { return new FileInfo(LogFilePath).DirectoryName; }
        }

        private SubmissionLog Read(string filePath)
        {
            SubmissionLog savedData = null;
            _readFailed = false;

            try
            {
                savedData = _fileHandler.Read<SubmissionLog>(filePath);
            }
            catch (Exception)
            {
                // Log has been removed
                // e.g. they have moved the component off to a server and are trying to
                // access it from a client or do not have read/write permissions
            }

            // The file handlers give null, not an exception, for a file that is locked or does not
            // parse; a log file with content that gives nothing is not taken for an empty log.
            if (savedData == null && File.Exists(filePath) && new FileInfo(filePath).Length > 0)
            {
                Logger.Log(LogEntryType.Error, "Failed to read submission log from " + filePath);
                _readFailed = true;
            }

            // The saved data may be blank in the event that the
            // log has been deleted or the folder is inaccessible
            // In either case we will not stop the user from working.
            return savedData ?? new SubmissionLog();
        }

        /// <summary>
        /// Copies fresh status fields from disk onto the given object only. The in-memory log is
        /// not updated.
        /// </summary>
        private void RefreshData(SubmissionStateData submission)
        {
            var savedData = Read(LogFilePath);
            // If the entry is not in the file, the object is left unchanged.
            var freshDetails = savedData.Entries.Find(e => e.SubmissionGUID == submission.SubmissionGUID);
            if (freshDetails != null)
            {
                submission.Status = freshDetails.Status;
                submission.SubmissionErrors = freshDetails.SubmissionErrors;
                submission.HMRCMessage = freshDetails.HMRCMessage;
            }
        }

        private bool AddItem(SubmissionStateData item)
        {
            try
            {
                _logData.Entries.Add(item);
                return true;
            }
            catch
            {
                Logger.Log(LogEntryType.Error, "Failed adding submission to log file.");
                return false;
            }
        }

    }
}
