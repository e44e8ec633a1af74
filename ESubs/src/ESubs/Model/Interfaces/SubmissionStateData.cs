using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Serialisable record of one outgoing submission: its form type and sub-type, status,
    /// correlation ID, server message and errors.
    /// </summary>
    public class SubmissionStateData
    {
        #region Static
        /// <summary>
        /// Order matters: CompositeFormType looks up an exact form type and sub-type match here
        /// first, then falls back to the entry with no sub-type.
        /// </summary>
        public static readonly List<CompositeFormType> CompositeFormTypes;
        static SubmissionStateData()
        {
            CompositeFormTypes = new List<CompositeFormType>
            {
                CompositeFormType.P45Starter,
                CompositeFormType.P45Leaver,
                CompositeFormType.P14P35,
                CompositeFormType.P38A,
                CompositeFormType.P46,
                CompositeFormType.P46Car,
                CompositeFormType.EAS,
                CompositeFormType.EPS,
                CompositeFormType.EPS_EndOfYear,
                CompositeFormType.EPS_EmpAllowance,
                CompositeFormType.FPS,
                CompositeFormType.FPS_Adjustment,
                CompositeFormType.NVR,
                CompositeFormType.EYU
            };
        }
        #endregion

        /// <summary>
        /// Starts the error list empty so callers can add to it without a null check.
        /// </summary>
        public SubmissionStateData()
        {
            SubmissionErrors = new List<SubmissionError>();
        }


        #region Properties

        [XmlIgnore]
        public CompositeFormType CompositeFormType
        {
            get
            {
                // FormSubType is stored as an int so it can be an XML attribute, and it is cast
                // back to the enum for the lookup.
                CompositeFormType t = new CompositeFormType(this.FormType, (OutgoingFormSubType)this.FormSubType, "");
                // The index is only used to test for a match; Find then returns the registered
                // instance, which carries its description.
                int i = CompositeFormTypes.FindIndex(delegate(CompositeFormType f) { return f == t; });
                if (i != -1)
                {
                    return CompositeFormTypes.Find(delegate(CompositeFormType f) { return f == t; });
                }

                // Check if there's a type for this form type that doesn't require subType
                t = new CompositeFormType(this.FormType, OutgoingFormSubType.None, "");
                i = CompositeFormTypes.FindIndex(delegate(CompositeFormType f) { return f == t; });
                if (i != -1)
                {
                    return CompositeFormTypes.Find(delegate(CompositeFormType f) { return f == t; });
                }

                // If neither lookup matches, this returns a new instance with sub-type None and an
                // empty description, so FormTypeString is empty for unregistered types.
                return t;
            }
        }

        [XmlIgnore]
        public string FormTypeString
        {
            // This reads CompositeFormType, so each call runs the list lookups again.
            get { return CompositeFormType.Description; }
        }


        /// <summary>
        /// For non-serialisation purposes only.
        /// </summary>
        [XmlIgnore]
        public string IRMark { get; set; }

        /// <summary>
        /// For non-serialisation purposes only.
        /// </summary>
        [XmlIgnore]
        public string IRMarkReceipt { get; set; }

        /// <summary>
        /// Serialised enumerated value.
        /// </summary>
        [XmlAttribute]
        public OutgoingFormType FormType { get; set; }

        /// <summary>
        /// Shortcut checker for FormSubType being greater than zero.
        /// </summary>
        [XmlIgnore]
        public bool FormSubTypeSpecified { get { return this.FormSubType > 0; } }

        /// <summary>
        /// Integer value of the FormSubType enumerated type.
        /// </summary>
        [XmlAttribute]
        public int FormSubType { get; set; }

        public string SubmissionGUID { get; set; }

        public SubmissionResult Status { get; set; }

        public DateTime Date { get; set; }

        public string CorrelationID { get; set; }

        public string HMRCMessage { get; set; }

        public int FormCount { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Written as an xs:date, so any time part is dropped. DateTime.MinValue means not set, and
        /// the Specified property then leaves the element out.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime CessationDate { get; set; }

        /// <summary>
        /// Shortcut checker for CessationDate != DateTime.MinValue
        /// </summary>
        [XmlIgnore]
        public bool CessationDateSpecified { get { return this.CessationDate != DateTime.MinValue; } }

        /// <summary>
        /// Written as an xs:date. It has no Specified partner, so a MinValue date is still written.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime PertainsToDate { get; set; }

        public string InitialUrl { get; set; }

        public string ReconnectUrl { get; set; }

        /// <summary>
        /// Replacing the list through this setter can leave it null, which skips the constructor's
        /// guarantee.
        /// </summary>
        public List<SubmissionError> SubmissionErrors { get; set; }
        #endregion
    }

    /// <summary>
    /// Client settings for mailbox polling, logging, help and RTI features.
    /// </summary>
    public class ClientOptions
    {
        private string _componentSubmissionLogPath;
        /// <summary>
        /// Gets or sets a value indicating whether [auto check new mail].
        /// </summary>
        /// <value><c>true</c> if [auto check new mail]; otherwise, <c>false</c>.</value>
        public bool AutoCheckNewMail { get; set; }

        /// <summary>
        /// Gets or sets the log folder.
        /// </summary>
        /// <value>The log folder.</value>
        public string ComponentMailLogFolder { get; set; }

        /// <summary>
        /// Gets or sets the help file path.
        /// </summary>
        /// <value>The help file path.</value>
        public string HelpFilePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether supports mail disconnection.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [supports mail disconnection]; otherwise, <c>false</c>.
        /// </value>
        public bool SupportsDisconnection { get; set; }

        public string DisconnectionText { get; set; }

        public bool RTIEnabled { get; set; }

        public bool UseComponentLogging { get; set; }

        /// <summary>
        /// The setter also creates the folder that holds the log file when it is missing. The path
        /// may not be null.
        /// </summary>
        public string ComponentSubmissionLogPath
        {
            get { return _componentSubmissionLogPath; }
            set
            {
                _componentSubmissionLogPath = value;
                if (_componentSubmissionLogPath != null)
                {
                    // FileInfo throws on an empty or malformed path, and that exception reaches
                    // the caller of the setter.
                    System.IO.FileInfo fi = new System.IO.FileInfo(_componentSubmissionLogPath);
                    if (!fi.Directory.Exists)
                    {
                        // A failure to create the folder is ignored, so later log writes can still
                        // fail if the folder is missing.
                        try
                        {
                            fi.Directory.Create();
                        }
                        catch (Exception)
                        {
                            // Suppress 
                        }
                    }
                
                }
            }
        }

        public bool AutoDetectLateFPS { get; set; }


    }

    /// <summary>
    /// Data passed with a mailbox submission event: the form sent, its employees and the result.
    /// </summary>
    public class MailboxSubmissionEventArgs : EventArgs
    {
        public DateTime ProcessingDate { get; set; }
        public OutgoingFormType FormType { get; set; }
        public IOutgoingFormData OutgoingData { get; set; }
        public IList<EmployeeData> Employees { get; set; }
        public SubmissionResult SubmissionResult{ get; set; }
    }
}
