/*
 * Contract for files around a submission: generic writers save a message or validation data under
 * a path and file name, and HandlePostSubmission takes reconnection flag, result, GUID and path.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcSubmissionFileHandler
    {
        void WriteMessageToFile<T>(T submissionData, string path, string fileName);

        void WriteSubmissionValidationToFile<T>(T validationData, string path, string fileName);
        
        void HandlePostSubmission(bool reconnected, SubmissionResultArgs args, string submissionGuid, string path);      
    }
}
