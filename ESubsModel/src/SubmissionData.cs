/*
 * Holds the state of one outgoing submission, or of a batch walked one company at a time. Form
 * type, dates, reconnect details and schema version live in a SubmissionClientData built from the
 * outgoing form data, and many properties here just forward to it. Configuration comes from a
 * ConfigurationData built from the Configuration plus the client data's credentials provider.
 * CurrentState takes and restores a snapshot for reconnecting to a submission in progress, and the
 * explicit batch interface members record a BatchResult per company as the caller advances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class SubmissionData : IBatchSubmissionData, ISubmissionData
    {
        /// <summary>
        /// Needed to retrieve the company name which is only available within the client data.
        /// Alternatively we could cache the company details whenever an ISubmission is added to the SubmissionManagerView.
        /// </summary>
        private SubmissionClientData _clientData;

        /// <summary>
        /// Filled by MoveNextSubmission and emptied by MoveFirstSubmission, so it holds the outcome
        /// of every company completed in the current batch run.
        /// </summary>
        private readonly List<BatchResult> _batchResults;

        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;

        public ISubmissionClientData ClientData
        {
            get { return _clientData; }
        }

        public SubmissionData(): this(null, null)
        {
        }

        public SubmissionData(IOutgoingFormData data, Configuration configuration): this(data, configuration, false)
        {
        }

        /// <summary>
        /// The result starts as Initialising with an empty ValidationResults. The client data must
        /// be created before the configuration data, because the latter reads a provider from
        /// ClientData and writes TestSubmission back to it.
        /// </summary>
        public SubmissionData(IOutgoingFormData data, Configuration configuration, bool mailbox)
        {
            SubmissionResult = SubmissionResult.Initialising;
            ValidationResults = new ValidationResults();
            _batchResults = new List<BatchResult>();
            MailBox = mailbox;
            
            CreateClientData(data);
            CreateConfigurationData(configuration);
        }

        /// <summary>
        /// Set once by the constructor; when true it overrides the form type in FormCategory.
        /// </summary>
        private bool MailBox { get; set; }

        public SubmissionStateData CurrentState
        {
            get
            {
                // Builds a new snapshot on each call; the error list is copied so later changes do
                // not alter a saved state. A null SubmissionErrors gives an empty list.
                return new SubmissionStateData()
                {
                    SubmissionGUID = SubmissionGUID,
                    FormType = FormType,
                    FormSubType = (int)FormSubType,
                    Status = SubmissionResult,
                    FormCount = FormCount,
                    CorrelationID = CorrelationID,
                    HMRCMessage = Message,
                    FileName = FileName,
                    PertainsToDate = PertainsToDate,
                    Date = SubmissionDate,
                    CessationDate = CessationDate,
                    IRMark = IRMark,
                    IRMarkReceipt = IRMarkReceipt,
                    InitialUrl = InitialUrl,
                    ReconnectUrl = ReconnectUrl,
                    SubmissionErrors = SubmissionErrors == null ? new List<SubmissionError>() : new List<SubmissionError>(SubmissionErrors)
                };
            }
            set
            {
                // A null state clears Reconnecting and changes nothing else. A non-null state
                // marks the submission as reconnecting before its fields are copied in.
                Reconnecting = value != null;
                if (Reconnecting)
                {
                    SubmissionGUID = value.SubmissionGUID;
                    SubmissionResult = value.Status;
                    FormType = value.FormType;
                    FormSubType = (OutgoingFormSubType)value.FormSubType;
                    FormCount = value.FormCount;
                    CorrelationID = value.CorrelationID;
                    FileName = value.FileName;
                    PertainsToDate = value.PertainsToDate;
                    SubmissionDate = value.Date;
                    CessationDate = value.CessationDate;
                    InitialUrl = value.InitialUrl;
                    // The message, IR marks and submission errors that the getter saves are not
                    // copied back, so they keep their current values after a restore.
                    ReconnectUrl = value.ReconnectUrl;
                }
            }
        }


        public OutgoingFormType FormType
        {
            get { return _clientData.FormType; }
            set { _clientData.FormType = value; }
        }

        public OutgoingFormSubType FormSubType
        {
            get { return _clientData.FormSubType; }
            set { _clientData.FormSubType = value; }
        }

        public int FormTypeForSageDataCapture
        {
            get { return _clientData.FormTypeForSageDataCapture; }
        }

        public SageMessageCategory FormCategory
        {
            get
            {
                if (MailBox)
                {
                    return SageMessageCategory.SageMailbox;
                }

                // Only the listed form types go to CIS; every other type, the P45 and P46 forms
                // included, is PAYE.
                switch (FormType)
                {
                    case OutgoingFormType.CISVerification:
                    case OutgoingFormType.CISRegistration:
                        return SageMessageCategory.CIS;
                }
                return SageMessageCategory.PAYE;                
            }
        }

        public void SetSchemaVersion(int major, int minor)
        {
            // Both copies of the schema version are written: the getters below read the
            // configuration copy, while the client data keeps its own.
            ConfigurationData.InYearSchema = major;
            ConfigurationData.InYearSchemaVersion = minor;
            ClientData.InYearSchema = major;
            ClientData.InYearSchemaVersion = minor;
        }

        public int InYearSchema
        {
            get { return ConfigurationData.InYearSchema; }
        }

        public int InYearSchemaVersion
        {
            get { return ConfigurationData.InYearSchemaVersion; }
        }

        public DateTime PertainsToDate
        {
            get { return ClientData.PertainsToDate; }
            set { ClientData.PertainsToDate = value; }
        }

        public DateTime SubmissionDate { get; set; }

        public string SubmissionGUID { get; set; }

        public string InitialUrl 
        { 
            get { return ClientData.InitialUrl; }
            set { ClientData.InitialUrl = value; }
        }

        /// <summary>
        /// Reconnecting, InitialUrl and ReconnectUrl are stored on the client data, so a restore
        /// through CurrentState updates it too.
        /// </summary>
        public bool Reconnecting
        {
            get { return ClientData.Reconnecting; }
            set { ClientData.Reconnecting = value; }
        }

        public string ReconnectUrl
        {
            get { return ClientData.ReconnectUrl; }
            set { ClientData.ReconnectUrl = value; }
        }

        public int FormCount { get; set; }

        public string FileName { get; set; }

        public DateTime CessationDate { get; set; }

        public IValidationResults ValidationResults { get; set; }

        public string CorrelationID { get; set; }

        public int PollingTime { get; set; }

        public SubmissionResult SubmissionResult { get; set; }

        public string Message { get; set; }

        public string IRMark { get; set; }

        public string IRMarkReceipt { get; set; }

        public ReadOnlyCollection<SubmissionError> SubmissionErrors { get; set; }

        public IConfigurationData ConfigurationData { get; private set; }

        private void CreateConfigurationData(Configuration configuration)
        {
            ConfigurationData = new ConfigurationData(configuration, ClientData.GetProvider<ISubmissionCredentialsDataProvider1>());
            _clientData.TestSubmission = ConfigurationData.TestSubmission;
        }

        private void CreateClientData(IOutgoingFormData data)
        {
            _clientData = new SubmissionClientData(data);
            // The handler relays progress events to this object's GatherDataProgress subscribers
            // with the client data's own sender, and does nothing when none are attached.
            _clientData.GatherDataProgress += OnGatherDataProgress;
        }

        private void OnGatherDataProgress(object sender, GatherDataProgressArgs gatherDataProgressArgs)
        {
            if (GatherDataProgress != null)
            {
                GatherDataProgress(sender, gatherDataProgressArgs);
            }
        }

        #region Batch Submission Methods
        IBatchSubmissionClientData IBatchSubmissionData.BatchClientData
        {
            get { return _clientData; }
        }

        bool IBatchSubmissionData.MoveFirstSubmission()
        {
            _batchResults.Clear();
            // Earlier results are discarded before the client data moves to its first company.
            return ((IBatchSubmissionData)this).BatchClientData.MoveFirstSubmission();
        }

        bool IBatchSubmissionData.MoveNextSubmission()
        {
            // The outcome of the company just submitted is recorded before moving on, so the
            // caller must call this after each submission ends. With three companies, MoveFirst
            // followed by three submit-and-MoveNext rounds gives three results, and the last call
            // returns false. The Errors entry holds the same collection reference as
            // SubmissionErrors.
            _batchResults.Add(new BatchResult { CompanyName = ClientData.EmployerData.CompanyName, SubmissionResult = SubmissionResult, Message = Message, Errors = SubmissionErrors });
            if (((IBatchSubmissionData)this).BatchClientData.MoveNextSubmission())
            {
                return true;
            }
            return false;
        }

        bool IBatchSubmissionData.PrepareData(IMessageResultVersionCheck versionCheckResult)
        {
            // Only the RTI enabled date from the version check is passed to the client data.
            return ((IBatchSubmissionData)this).BatchClientData.PrepareData(versionCheckResult.RTIEnabledDate);
        }

        ReadOnlyCollection<BatchResult> IBatchSubmissionData.BatchResults
        {
            // Each read wraps the live list, so results added later show through an earlier
            // wrapper, but callers cannot change it.
            get { return new ReadOnlyCollection<BatchResult>(_batchResults); }
        }
        #endregion
    }
}
