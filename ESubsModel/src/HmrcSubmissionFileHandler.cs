using System;
using System.IO;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Writes the messages of a submission through one file handler and its validation report
    /// through another (which may discard it). The gateway's final reply is written under a fixed
    /// name, so after a submission it is kept under the submission's own name as well, where the
    /// next submission cannot overwrite it.
    /// </summary>
    public class HmrcSubmissionFileHandler : IHmrcSubmissionFileHandler
    {
        private const string ResponseFileName = "IRSubmitResponse.xml";

        private readonly IXmlFileHandler _fileHandler;
        private readonly IXmlFileHandler _validationFileHandler;

        public HmrcSubmissionFileHandler(IXmlFileHandler fileHandler, IXmlFileHandler validationFileHandler)
        {
            _fileHandler = fileHandler;
            _validationFileHandler = validationFileHandler;
        }

        public void WriteMessageToFile<T>(T submissionData, string path, string fileName)
        {
            _fileHandler.Write(submissionData, path, fileName);
        }

        public void WriteSubmissionValidationToFile<T>(T validationData, string path, string fileName)
        {
            _validationFileHandler.Write(validationData, path, fileName);
        }

        /// <summary>
        /// Copies the final reply to "{submissionGuid}_IRSubmitResponse.xml". A reconnection's reply
        /// replaces the copy kept for the first attempt of the same submission.
        /// </summary>
        public void HandlePostSubmission(bool reconnected, SubmissionResultArgs args, string submissionGuid, string path)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(submissionGuid))
            {
                return;
            }

            var response = Path.Combine(path, ResponseFileName);
            try
            {
                if (_fileHandler.Exists(response))
                {
                    _fileHandler.Copy(response, Path.Combine(path, submissionGuid + "_" + ResponseFileName), reconnected);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to keep the reply of submission " + submissionGuid + " (" + args.Result + ")");
            }
        }
    }
}
