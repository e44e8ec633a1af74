/*
 * Defines an XML-serialisable message envelope built from a header, a body and a response, with a
 * nested type for each part. The header describes the licence, company, product and machine. The
 * body describes the message type and the submission. The response carries a MaySubmit flag, error
 * text, a URL and named messages. Two ignored properties expose the body's message type text and
 * its Category attribute as enums.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    [XmlRoot("SageTalkMessage")]
    public class SageTalkMessage
    {
        public MessageHeader Header { get; set; }

        public MessageBody SageMessage { get; set; }

        public MessageResponse Response { get; set; }

        /// <summary>
        /// XmlSerializer runs this constructor before it reads any elements, so all three parts
        /// exist even when the XML leaves one of them out.
        /// </summary>
        public SageTalkMessage()
        {
            Header = new MessageHeader();

            SageMessage = new MessageBody();

            Response = new MessageResponse();
        }

        /// <summary>
        /// Each read parses the body's MessageType text by member name, so null or unmatched text
        /// throws. A new message throws here until its type is set. The setter stores
        /// value.ToString(), which makes a get right after a set return the same value.
        /// </summary>
        [XmlIgnore]
        public SageMessageType MessageTypeEnum
        { 
            get
            {
                return (SageMessageType)Enum.Parse(typeof(SageMessageType), SageMessage.MessageType.Value);
            }

            set
            {
                SageMessage.MessageType.Value = value.ToString();
            }
        }

        /// <summary>
        /// Reads the Category attribute directly, so unlike MessageTypeEnum this never throws; a
        /// new message reports the enum's zero value.
        /// </summary>
        [XmlIgnore]
        public SageMessageCategory MessageCategoryEnum
        {
            get
            {
                return SageMessage.MessageType.Category;
            }

            set
            {
                SageMessage.MessageType.Category = value;
            }
        }

        /// <summary>
        /// Returns the Value of the first response message whose Name matches exactly, or an empty
        /// string when none matches. A null Response or Messages list is caught and also gives an
        /// empty string.
        /// </summary>
        public string GetResponseMessage(string name)
        {
            try
            {
                Message message = this.Response.Messages.Find(m => m.Name == name);
                return message == null ? string.Empty : message.Value;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
	
	    /// <summary>
	    /// Client header. Its Updates list, OSVersion and SystemInfo are all created non-null by
	    /// the constructor.
	    /// </summary>
	    public class MessageHeader
        {
            public MessageHeader()
            {
                Updates = new List<string>();

                OSVersion = new OSVersion();

                SystemInfo = new SystemInfo();
            }

		    public string SubmissionGUID {get;	set;}
		    public string AccountNo {get;	set;}
		    public string SerialNo {get;	set;}
		    public string ActivationKey {get;	set;}
		    public string SerialNo2 {get;	set;}
		    public string ActivationKey2 {get;	set;}
		    public string CompanyName {get;	set;}
		    public string Telephone {get;	set;}
		    public string TaxDistrict {get;	set;}
		    public string TaxReference {get;	set;}
            public string ProductFamily { get; set; }
		    public string ProductName {get;	set;}
		    public string ProductVersion {get;	set;}
		    public string ProductVersion2 {get;	set;}
            public long LicencedCompanyCount { get; set; }

            [XmlArrayItem("Update")]
            public List<String> Updates {get;	set;}

            public string ComponentVersion { get; set; }

            /// <summary>
            /// Inside this class the names OSVersion and SystemInfo bind to the nested types below,
            /// not to the namespace-level types of the same name.
            /// </summary>
            public OSVersion OSVersion { get; set; }

            public SystemInfo SystemInfo { get; set; }

            public String SilverlightVersion { get; set; }
	    }

        /// <summary>
        /// Unlike the namespace-level OSVersion, this one uses a list that starts empty and adds an
        /// Additional string.
        /// </summary>
        public class OSVersion
        {
            public int Major { get; set; }

            public int Minor { get; set; }

            public int Build { get; set; }

            public int Platform { get; set; }

            public String Additional { get; set; }

            [XmlArrayItem("DotNetVersion")]
            public List<String> DotNetVersions { get; set; }

            public OSVersion()
            {
                DotNetVersions = new List<string>();
            }
        }

        /// <summary>
        /// Starts with an empty processor list and a zero-sized ScreenResolution, so both appear in
        /// the XML before any data is added.
        /// </summary>
        public class SystemInfo
        {
            public List<Processor> Processors { get; set; }

            public double PhysicalMemoryMB { get; set; }

            public ScreenResolution ScreenResolution { get; set; }

            public SystemInfo()
            {
                Processors = new List<Processor>();
                ScreenResolution = new ScreenResolution();
            }

            /// <summary>
            /// Appends one entry per call with no checks, so two calls with 2.4 give two 2.4 GHz
            /// processors.
            /// </summary>
            public void AddProcessor(double processorSpeed)
            {
                Processor proc = new Processor();
                proc.GHz = processorSpeed;
                Processors.Add(proc);
            }
        }

        public class Processor
        {
            public double GHz { get; set; }
        }

        public class ScreenResolution
        {
            public long Width { get; set; }

            public long Height { get; set; }
        }
	
	    /// <summary>
	    /// Only MessageType, SubmitErrors and UserDefinedData are created here. RightToWorkData
	    /// stays null, and XmlSerializer omits it until it is set.
	    /// </summary>
	    public class MessageBody
        {
            public MessageBody()
            {
                MessageType = new MessageBodyType();
                SubmitErrors = new List<SubmitError>();
                UserDefinedData = new List<Data>();
            }

            public MessageBodyType MessageType { get; set; }
		    public int FormType {get;	set;}
            /// <summary>
            /// The date data type writes only the calendar date, so any time of day on SubmitDate
            /// is lost in the XML.
            /// </summary>
            [XmlElement(DataType = "date")]
		    public DateTime SubmitDate {get;	set;}
		    public int Number {get;	set;}
		    public int Validation {get;	set;}
		    public int TestMode {get;	set;}
            public int Success { get; set; }
            public List<SubmitError> SubmitErrors { get; set; }
		    public string CorrelationID {get;	set;}
		    public long SubmissionTime {get;	set;}
		    public bool WasDisconnected {get;	set;}
		    public long DBSize {get;	set;}
		    public string CessationDate {get;	set;}
		    public List<Data> UserDefinedData {get;	set;}
		    public RightToWorkData RightToWorkData {get;	set;}
		    public string SubmissionUrl {get;	set;}
	    }

        /// <summary>
        /// Serialises as element text taken from Value, with Category as an attribute holding the
        /// enum name.
        /// </summary>
        public class MessageBodyType
        {
            [XmlAttribute("Category")]
            public SageMessageCategory Category { get; set; }

            [XmlText]
            public String Value { get; set; }
        }

	    /// <summary>
	    /// All three attributes are strings, so Count is never parsed as a number here.
	    /// </summary>
	    public class SubmitError
        {
		    [XmlAttribute("Code")]
		    public string Code {get;	set;}

            [XmlAttribute("Count")]
		    public string Count {get;	set;}

            [XmlAttribute("FirstLocation")]
		    public string FirstLocation {get;	set;}
	    }

	    public class Data
        {
		    [XmlAttribute("Name")]
		    public string Name {get;	set;}

            [XmlText]
		    public string Value {get;	set;}
	    }
	
	    public class RightToWorkData
        {
		    public string NewEmployeeCount {get;	set;}
		    public string AssessedCount {get;	set;}
		    public string UKPassport {get;	set;}
		    public string EUPassport {get;	set;}
		    public string EUNationalIDCard {get;	set;}
		    public string BiometricResidencePermit {get;	set;}
		    public string NonEEAPassportWithEndorsement {get;	set;}
		    public string EEAResidencePermit {get;	set;}
		    public string OtherHOIssuedDocument {get;	set;}
		    public string BirthAdoptionCertificationPlusNINO {get;	set;}
		    public string CertificateOfRegistration {get;	set;}
		    public string HOPositiveVerificationNotice {get;	set;}
		    public string PVNPlusARC {get;	set;}
		    public string PVNPlusCoA {get;	set;}
		    public string EUOther {get;	set;}
	    }
	
	    public class MessageResponse
        {
            /// <summary>
            /// Because the constructor runs before reading, a response that lacks MaySubmit,
            /// ErrorText or IRURL keeps 1 and empty strings rather than 0 and null.
            /// </summary>
            public MessageResponse()
            {
                Messages = new List<Message>();
                MaySubmit = 1;
                ErrorText = string.Empty;
                IRURL = string.Empty;
            }

            public int MaySubmit { get; set; }

            public string ErrorText { get; set; }

            public string IRURL { get; set; }

            [XmlArrayItem("Message")]
            public List<Message> Messages {get;	set;}
	    }

	    public class Message
        {
		    [XmlAttribute("Name")]
		    public string Name {get;	set;}

            [XmlText]
            public string Value { get; set; }
	    }
    }
}
