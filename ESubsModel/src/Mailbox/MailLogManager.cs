/*
 * Keeps the log of applied mail items in memory and saves it as one XML file in a given folder.
 * The constructor loads the file and falls back to an empty log when the folder or file is missing
 * or unreadable. AddMail and DeleteMail change the entries and then write the whole log back
 * through SaveToFile. Convert and SetCompanyId change only the in-memory log, so the caller must
 * call SaveToFile afterwards for those changes to be saved.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using System.IO;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class MailLogManager : IMailLogManager, ISubmissionLogConverter
    {
        #region Fields

        public const string LogFileName = "AppliedMailLog.xml";

        readonly IXmlFileHandler _fileHandler;
        /// <summary>
        /// Holds the whole log, including CompanyId. After construction it contains either the
        /// file's contents or a new empty MailLog.
        /// </summary>
        MailLog _logData;

        #endregion

        #region Constructors

        public MailLogManager(string logFolderPath, IXmlFileHandler fileHandler)
        {
            _fileHandler = fileHandler;
            LogFolderPath = logFolderPath;
            ReadFromLog(LogFolderPath, MailLogManager.LogFileName);
        }

        #endregion

        #region Properties

        public string LogFolderPath { get; private set; }

        #endregion

        #region IMailLogManager

        public List<MailLogEntry> LogEntries
        {
            get
            {
                // If the log was not loaded then this should not happen. OK to let it catch.
                // If behaviour requires returning an empty list it should be made explicit in the design.
                return _logData.Entries;
            }
        }

        /// <summary>
        /// Results whose LogEntry is null are skipped. A non-empty list made up only of such
        /// results still rewrites the file, because success stays true.
        /// </summary>
        public bool AddMail(List<IMailActionResult> appliedMailResults)
        {
            if (appliedMailResults.Count > 0)
            {
                var success = true;

                foreach (var mailResult in appliedMailResults)
                {
                    if (mailResult.LogEntry != null)
                    {
                        success = AddItem(mailResult.LogEntry);
                    }
                }

                if (success)
                    return SaveToFile();
            }

            // If nothing was apllied OK to return success and cause file to be removed in calling function.
            return true;
        }

        /// <summary>
        /// Removes every entry whose ID and Category both match a given item, duplicates included.
        /// The predicate skips null entries in the log. The removal stays in memory even when the
        /// following write fails.
        /// </summary>
        public bool DeleteMail(List<MailLogEntry> mailItems)
        {
            if (mailItems.Count == 0)
            {
                return true;
            }

            foreach (var mailItem in mailItems)
            {
                _logData.Entries.RemoveAll(m => m != null && m.ID == mailItem.ID && m.Category == mailItem.Category);
            }

            return SaveToFile();
        }
        #endregion

        #region Implement ISubmissionLogConverter

        /// <summary>
        /// Builds an entry from an older submission record and sets the fields the provider has no
        /// source for to "N/A". The entry is only added in memory.
        /// </summary>
        public bool Convert(ISubmissionLogConverterDataProvider1 dataProvider)
        {
            return AddItem(new MailLogEntry
                               {
                                   AppliedBy = dataProvider.AppliedBy,
                                   AppliedDate = dataProvider.PertainsToDate,
                                   Category = dataProvider.IncomingFormCategory,
                                   DateOfBirth = dataProvider.DoB,
                                   EmployeeReference = dataProvider.EmployeeReference,
                                   Forenames = dataProvider.Forenames,
                                   LoanStartDate = dataProvider.LoanStartDate,
                                   LoanStartDateSpecified = dataProvider.LoanStartDateSpecified,
                                   LoanStopDate = dataProvider.LoanStopDate,
                                   LoanStopDateSpecified = dataProvider.LoanStopDateSpecified,
                                   Nino = dataProvider.NiNumber,
                                   Surname = dataProvider.Surname,
                                   WorksNumber = dataProvider.WorksNumber,
                                   TaxYearEnd = dataProvider.TaxYear.ToString(),
                                   OldNino = "N/A",
                                   PreviousPay = "N/A",
                                   PreviousTax = "N/A",
                                   TaxCode = "N/A",
                                   PayrollID = "N/A"
                               });
        }

        /// <summary>
        /// A non-empty CompanyId, as set by SetCompanyId, marks the log as already converted.
        /// </summary>
        public SubLogConversionStatus HasConvertedLogEntries()
        {
            if (_logData == null)
            {
                Logger.Log(LogEntryType.Error, "Mail log data has not been loaded");
                return SubLogConversionStatus.NotSuccess;
            }

            return string.IsNullOrEmpty(_logData.CompanyId) ? SubLogConversionStatus.NotSuccess : SubLogConversionStatus.Success;
        }

        public void SetCompanyId(string companyId)
        {
            if (_logData == null)
            {
                Logger.Log(LogEntryType.Error, "Mail log data has not been loaded");
                return;
            }
            
            _logData.CompanyId = companyId;
        }

        #endregion

        /// <summary>
        /// Writes the entire in-memory log over AppliedMailLog.xml in LogFolderPath. Exceptions are
        /// logged and reported as false rather than thrown; otherwise the handler's Write result is
        /// returned.
        /// </summary>
        public bool SaveToFile()
        {
            try
            {
                return _fileHandler.Write(_logData, System.IO.Path.Combine(LogFolderPath, MailLogManager.LogFileName));
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Failed to write out applied mail log entries to : " + LogFolderPath + "\\" + MailLogManager.LogFileName);
            }
            return false;
        }

        #region Helper Methods

        /// <summary>
        /// A missing folder is created, any failure to create it is ignored, and the log starts
        /// empty with no read attempt. A read that throws or returns null also leaves an empty log.
        /// </summary>
        private void ReadFromLog(string folderPath, string fileName)
        {
            if (!Directory.Exists(folderPath))
            {
                try
                {
                    Directory.CreateDirectory(folderPath);
                }
                catch (Exception) { }
                _logData = new MailLog();
                return;
            }
            
            try
            {
                _logData = _fileHandler.Read<MailLog>(folderPath, fileName);
            }
            catch (Exception) { }

            if (_logData == null)
            {
                _logData = new MailLog();
            }
        }

        /// <summary>
        /// Returns false only when the log is absent or the add throws. The exception is logged and
        /// not rethrown.
        /// </summary>
        private bool AddItem(MailLogEntry item)
        {
            try
            {
                if (_logData != null)
                {
                    _logData.Entries.Add(item);
                    return true;
                }
            }
            catch
            {
                Logger.Log(LogEntryType.Error, "Failed adding mail entry to log file.");
            }
            return false;
        }

        #endregion
    }
}
