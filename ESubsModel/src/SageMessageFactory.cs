/*
 * Builds SageTalkMessage objects for the version check, initial and final stages of a submission
 * exchange. Most public methods go through CreateMessage. It creates the message and stamps the
 * submission GUID, component version and machine details into the header. It then sets the message
 * type and copies product, employer, date, test-mode and form-type data from ISubmissionData,
 * after which stage-specific setters add or overwrite fields. The first CreateUpdateCheckMessage
 * overload skips this path and fills the header from explicit arguments. The final message also
 * aggregates HMRC errors by code and, under set conditions, hands user-defined data to the
 * injected processor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class SageMessageFactory : ISageMessageFactory
    {
        /// <summary>
        /// Used only by SetUserDefinedData, and only for final messages of successful PAYE
        /// submissions with capture switched on.
        /// </summary>
        private readonly IUserDefinedDataProcessor _userDefinedDataProcessor;

        /// <summary>
        /// Chains to the injecting constructor with a new UserDefinedDataProcessor.
        /// </summary>
        public SageMessageFactory() : this(new UserDefinedDataProcessor())
        {
        }

        public SageMessageFactory(IUserDefinedDataProcessor userDefinedDataProcessor)
        {
            _userDefinedDataProcessor = userDefinedDataProcessor;
        }

        public SageTalkMessage CreateUpdateCheckMessage(ProductFamilyType productFamily, string productName, Version productVersion, string taxDistrict, string taxReference, DateTime submitDate)
        {
            var updateCheckMessage = new SageTalkMessage();
            updateCheckMessage.Header.TaxDistrict = taxDistrict;
            updateCheckMessage.Header.TaxReference = taxReference;
            // The enum is sent as its numeric value in text, not as its name.
            updateCheckMessage.Header.ProductFamily = ((int)productFamily).ToString();
            updateCheckMessage.Header.ProductName = productName;
            updateCheckMessage.Header.ProductVersion = string.Format("{0}.{1}", productVersion.Major, productVersion.Minor);
            updateCheckMessage.Header.ProductVersion2 = string.Format("{0}.{1}.{2}", productVersion.Major, productVersion.Minor, productVersion.Build);
            SetComponentVersion(updateCheckMessage.Header);
            SetEnvironmentInformation(updateCheckMessage.Header);
            SetMessageCategory(SageMessageCategory.Other, updateCheckMessage);
            SetMessageType(SageMessageType.VersionCheck, updateCheckMessage);
            SetFormType(updateCheckMessage, 100);
            SetSubmissionDate(submitDate, updateCheckMessage);
            return updateCheckMessage;
        }

        /// <summary>
        /// Builds the same message type as CreateVersionCheckMessage and differs only in forcing
        /// the category to Other instead of taking it from the submission.
        /// </summary>
        public SageTalkMessage CreateUpdateCheckMessage(ISubmissionData submissionData)
        {
            var message = CreateMessage(SageMessageType.VersionCheck, submissionData);
            SetMessageCategory(SageMessageCategory.Other, message);
            return message;
        }

        public SageTalkMessage CreateVersionCheckMessage(ISubmissionData submissionData)
        {
            var message = CreateMessage(SageMessageType.VersionCheck, submissionData);
            SetMessageCategory(submissionData.FormCategory, message);
            return message;
        }

        /// <summary>
        /// Adds the form count, cessation date and a validation code on top of the common data.
        /// </summary>
        public SageTalkMessage CreateInitialMessage(ISubmissionData submissionData)
        {
            var message = CreateMessage(SageMessageType.Initial, submissionData);
            SetNumberOfForms(message, submissionData.FormCount);
            SetCessationDate(message, submissionData.CessationDate);
            SetFormValidationResults(message, submissionData.ValidationResults);
            return message;
        }

        public SageTalkMessage CreateFinalMessage(ISubmissionData submissionData)
        {
            // The common path sets the form type from FormType, and SetFormType at the end
            // overwrites it with FormTypeForSageDataCapture, so that call must stay after
            // CreateMessage.
            var message = CreateMessage(SageMessageType.Final, submissionData);
            SetNumberOfForms(message, submissionData.FormCount);
            SetCorrelationID(message, submissionData.CorrelationID);
            SetSuccessStatus(message, submissionData.SubmissionResult);
            SetHMRCErrors(message, submissionData.SubmissionErrors);
            // Integer division truncates, so a PollingTime of 150 passes 2.
            SetTotalMinutes(message, submissionData.PollingTime / 60);
            SetUserDefinedData(message, submissionData);
            SetCessationDate(message, submissionData.CessationDate);
            SetDisconnectedFlag(message, submissionData);
            SetSubmissionUrl(message, submissionData.InitialUrl);
            SetFormType(message, submissionData.FormTypeForSageDataCapture);
            return message;
        }

        /// <summary>
        /// SetData runs after the type is set, and the form type it writes can still be overwritten
        /// by callers afterwards.
        /// </summary>
        private static SageTalkMessage CreateMessage(SageMessageType messageType, ISubmissionData submissionData)
        {
            var message = CreateNewMessage(submissionData);
            SetMessageType(messageType, message);
            SetData(submissionData, message);
            return message;
        }

        private static SageTalkMessage CreateNewMessage(ISubmissionData submissionData)
        {
            var message = new SageTalkMessage();
            SetSubmissionGuid(message.Header, submissionData.SubmissionGUID);
            SetComponentVersion(message.Header);
            SetEnvironmentInformation(message.Header);
            return message;
        }

        private static void SetSubmissionGuid(SageTalkMessage.MessageHeader messageHeader, string sageGuid)
        {
            messageHeader.SubmissionGUID = sageGuid;
        }

        /// <summary>
        /// ClientData and ConfigurationData are dereferenced unconditionally and must not be null.
        /// ApplicationData, EmployerData and Credentials are each optional, and a null section
        /// leaves its header fields as the new message had them.
        /// </summary>
        private static void SetData(ISubmissionData submissionData, SageTalkMessage message)
        {
            var messageHeader = message.Header;
            var applicationData = submissionData.ClientData.ApplicationData;

            if (applicationData != null)
            {
                messageHeader.ProductName = applicationData.Name;
                messageHeader.ProductVersion = applicationData.Version;
                messageHeader.ProductVersion2 = applicationData.Version2;
                messageHeader.SerialNo = applicationData.SerialNo;
                messageHeader.SerialNo2 = applicationData.SerialNo2;
                messageHeader.ActivationKey = applicationData.ActivationKey;
                messageHeader.ActivationKey2 = applicationData.ActivationKey2;
                messageHeader.LicencedCompanyCount = applicationData.LicencedCompanyCount;
                messageHeader.ProductFamily = ((int)applicationData.ProductFamily).ToString();
                messageHeader.AccountNo = applicationData.AccountNo;
                message.SageMessage.DBSize = applicationData.DBSize;
            }

            var employerData = submissionData.ClientData.EmployerData;

            if (employerData != null)
            {
                // CompanyName is blanked whenever employer data exists; only the district and
                // reference are taken from it.
                messageHeader.CompanyName = string.Empty;
                messageHeader.TaxDistrict = employerData.TaxDistrict;
                messageHeader.TaxReference = employerData.TaxReference;
            }

            var credentials = submissionData.ClientData.Credentials;

            if (credentials != null)
            {
                messageHeader.Telephone = credentials.Telephone;
            }

            // PertainsToDate, not the current time, becomes the submit date.
            SetSubmissionDate(submissionData.PertainsToDate, message);
            SetTestFlag(submissionData.ConfigurationData.TestSubmission, message);
            SetFormType(message, (int)submissionData.FormType);
        }

        private static void SetFormType(SageTalkMessage message, int outgoingFormType)
        {
            message.SageMessage.FormType = outgoingFormType;
        }

        private static void SetComponentVersion(SageTalkMessage.MessageHeader header)
        {
            // NOTE: The ESubs Sage component version must be kept in sync with the released version of ESubs
            // Although it is given a unique build number (100 + BUILD_NUMBER)
            var version = new Version((Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]
                                    as AssemblyFileVersionAttribute)
                                    .Version);

            version = new Version( version.Major, version.Minor, version.Build, 100 + version.Build);
            header.ComponentVersion = version.ToString();
        }

        /// <summary>
        /// Maps the results to a code: 2 if there is any error, else 1 if there is any warning,
        /// else 0. Errors win, so 1 error and 3 warnings give 2. ValidationResults and both of its
        /// collections must be non-null.
        /// </summary>
        private static void SetFormValidationResults(SageTalkMessage message, IValidationResults validationResults)
        {
            var validation = 0;

            if (validationResults.Errors.Count > 0)
            {
                validation = 2;
            }
            else if (validationResults.Warnings.Count > 0)
            {
                validation = 1;
            }

            message.SageMessage.Validation = validation;
        }

        private static void SetNumberOfForms(SageTalkMessage message, int count)
        {
            message.SageMessage.Number = count;
        }

        private void SetTotalMinutes(SageTalkMessage message, int seconds)
        {
            message.SageMessage.SubmissionTime = seconds;
        }

        private void SetCessationDate(SageTalkMessage message, DateTime cessationDate)
        {
            // DateTime.MinValue stands for no cessation date and is sent as null.
            message.SageMessage.CessationDate = cessationDate == DateTime.MinValue ? null : cessationDate.ToString("yyy-MM-dd");
        }

        private static void SetTestFlag(bool testFlag, SageTalkMessage message)
        {
            // true becomes 1 and false becomes 0.
            message.SageMessage.TestMode = Convert.ToInt32(testFlag);
        }

        private static void SetSubmissionDate(DateTime date, SageTalkMessage message)
        {
            message.SageMessage.SubmitDate = date;
        }

        private static void SetMessageType(SageMessageType messageType, SageTalkMessage message)
        {
            // The enum name is sent as text, for example "VersionCheck".
            message.SageMessage.MessageType.Value = messageType.ToString();
        }

        private static void SetMessageCategory(SageMessageCategory messageCategory, SageTalkMessage message)
        {
            message.MessageCategoryEnum = messageCategory;
        }

        private void SetCorrelationID(SageTalkMessage message, string correlationID)
        {
            message.SageMessage.CorrelationID = correlationID;
        }

        private void SetUserDefinedData(SageTalkMessage message, ISubmissionData submissionData)
        {
            // All three conditions must hold: capture enabled, a Success result and the PAYE
            // submission form type. ApplicationData is dereferenced only then, and must be
            // non-null in that case.
            if (submissionData.ConfigurationData.CaptureUserDefinedData
                && submissionData.SubmissionResult == SubmissionResult.Success
                && submissionData.FormType == OutgoingFormType.PAYE_SUBMISSION)
            {
                _userDefinedDataProcessor.Process(message, submissionData.ClientData.ApplicationData.UserDefinedData);
            }
        }

        private void SetSuccessStatus(SageTalkMessage message, SubmissionResult result)
        {
            // Any result other than Success is sent as 0.
            message.SageMessage.Success = result == SubmissionResult.Success ? 1 : 0;
        }

        /// <summary>
        /// Aggregates errors by number. The first occurrence of a code adds an entry with count "1"
        /// and its description as FirstLocation, and later occurrences only bump that count, so
        /// numbers A, A, B give A with "2" and B with "1". A null collection leaves the list
        /// untouched.
        /// </summary>
        private void SetHMRCErrors(SageTalkMessage message, ReadOnlyCollection<SubmissionError> errors)
        {
            if (errors == null)
            {
                return;
            }

            var submitErrors = message.SageMessage.SubmitErrors;

            foreach (var error in errors)
            {
                List<SageTalkMessage.SubmitError> existing = submitErrors.FindAll(err => err.Code == error.Number);

                if (existing.Count > 0)
                {
                    IncrementErrorCount(existing[0]);
                }
                else
                {
                    AddNewError(submitErrors, error);
                }
            }
        }

        private static void AddNewError(List<SageTalkMessage.SubmitError> submitErrors, SubmissionError error)
        {
            submitErrors.Add(new SageTalkMessage.SubmitError { Code = error.Number, Count = "1", FirstLocation = error.Description });
        }

        private static void IncrementErrorCount(SageTalkMessage.SubmitError existingError)
        {
            // Count is held as text, so it is parsed, incremented and written back. It must hold a
            // valid integer, which AddNewError ensures for the entries it creates.
            int count = int.Parse(existingError.Count);
            count++;
            existingError.Count = count.ToString();
        }

        /// <summary>
        /// Copies OS, .NET, processor, memory, screen and Silverlight details from
        /// EnvironmentDetector, adding one processor entry per reported clock speed.
        /// </summary>
        private static void SetEnvironmentInformation(SageTalkMessage.MessageHeader header)
        {
            header.OSVersion.Major = EnvironmentDetector.OSVersion.Major;
            header.OSVersion.Minor = EnvironmentDetector.OSVersion.Minor;
            header.OSVersion.Build = EnvironmentDetector.OSVersion.Build;
            header.OSVersion.Platform = EnvironmentDetector.Platform;
            header.OSVersion.Additional = EnvironmentDetector.OSServicePack;
            header.OSVersion.DotNetVersions.AddRange(EnvironmentDetector.DotNetVersions);

            foreach (var ghz in EnvironmentDetector.ProcessorGHz)
            {
                header.SystemInfo.AddProcessor(ghz);
            }

            header.SystemInfo.PhysicalMemoryMB = EnvironmentDetector.MemoryMB;
            header.SystemInfo.ScreenResolution.Width = EnvironmentDetector.ScreenResolution.Width;
            header.SystemInfo.ScreenResolution.Height = EnvironmentDetector.ScreenResolution.Height;
            header.SilverlightVersion = EnvironmentDetector.SilverlightVersion;
        }

        private void SetDisconnectedFlag(SageTalkMessage message, ISubmissionData submissionData)
        {
            // The submission's Reconnecting value is reported as WasDisconnected.
            message.SageMessage.WasDisconnected = submissionData.Reconnecting;
        }

        private void SetSubmissionUrl(SageTalkMessage message, string urlUsed)
        {
            message.SageMessage.SubmissionUrl = urlUsed;
        }
    }
}
