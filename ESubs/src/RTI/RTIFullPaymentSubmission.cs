/*
 * Gives the object shape of an RTI full payment submission for XmlSerializer. The root class holds
 * the employer references, a tax year, a mixed list of compressed parts and employees, and then
 * the final-submission and declaration sections. Each employee carries personal details and an
 * array of employments, and the details reach down to a name class with repeated forenames. The
 * properties are bare field accessors, and only the serializer attributes decide element names,
 * the binary encoding and which values may be left out.
 */
namespace RTI {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmission {

        /// <summary>
        /// A null EmpRefs, like any other null reference property here, is simply omitted from the
        /// output.
        /// </summary>
        private RTIFullPaymentSubmissionEmpRefs empRefsField;

        /// <summary>
        /// The tax year is held as plain text, and nothing in this class checks its format.
        /// </summary>
        private string relatedTaxYearField;

        /// <summary>
        /// Items holds compressed parts and employees in one list, in the order they are written.
        /// The serializer picks each element name from the entry's runtime type: an
        /// RTIFullPaymentSubmissionCompressedPart is written as CompressedPart and an
        /// RTIFullPaymentSubmissionEmployee as Employee, with no wrapper element. An entry of any
        /// other type makes serialization fail with an InvalidOperationException. On reading, each
        /// element comes back as its matching type, so code that walks Items has to test the type
        /// of every entry.
        /// </summary>
        private object[] itemsField;

        /// <summary>
        /// If FinalSubmission is null, no FinalSubmission element is written.
        /// </summary>
        private RTIFullPaymentSubmissionFinalSubmission finalSubmissionField;

        /// <summary>
        /// If QuestionsAndDeclarations is null, that element is left out as well.
        /// </summary>
        private RTIFullPaymentSubmissionQuestionsAndDeclarations questionsAndDeclarationsField;

        /// <remarks/>
        public RTIFullPaymentSubmissionEmpRefs EmpRefs {
            get {
                return this.empRefsField;
            }
            set {
                this.empRefsField = value;
            }
        }

        /// <remarks/>
        public string RelatedTaxYear {
            get {
                return this.relatedTaxYearField;
            }
            set {
                this.relatedTaxYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CompressedPart", typeof(RTIFullPaymentSubmissionCompressedPart))]
        [System.Xml.Serialization.XmlElementAttribute("Employee", typeof(RTIFullPaymentSubmissionEmployee))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionFinalSubmission FinalSubmission {
            get {
                return this.finalSubmissionField;
            }
            set {
                this.finalSubmissionField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionQuestionsAndDeclarations QuestionsAndDeclarations {
            get {
                return this.questionsAndDeclarationsField;
            }
            set {
                this.questionsAndDeclarationsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmpRefs {

        /// <summary>
        /// The office number, PAYE reference and accounts office reference are unchecked strings,
        /// each written as a child element; a null one is skipped.
        /// </summary>
        private string officeNoField;

        private string payeRefField;

        private string aORefField;

        /// <remarks/>
        public string OfficeNo {
            get {
                return this.officeNoField;
            }
            set {
                this.officeNoField = value;
            }
        }

        /// <remarks/>
        public string PayeRef {
            get {
                return this.payeRefField;
            }
            set {
                this.payeRefField = value;
            }
        }

        /// <remarks/>
        public string AORef {
            get {
                return this.aORefField;
            }
            set {
                this.aORefField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionCompressedPart {

        /// <summary>
        /// The Type attribute relies on a default of gzip. The DefaultValue attribute makes the
        /// serializer leave Type out whenever it equals gzip, and a document without the attribute
        /// reads back as gzip because the constructor has already set that value. The constructor
        /// and the DefaultValue attribute must stay in step, or a missing attribute would read back
        /// as a different type.
        /// </summary>
        private RTIFullPaymentSubmissionCompressedPartType typeField;

        /// <summary>
        /// The bytes are written as base64 text inside the CompressedPart element; for example, the
        /// three bytes 0x01 0x02 0x03 become the text AQID. This class neither compresses nor
        /// checks them; it stores whatever bytes it is given.
        /// </summary>
        private byte[] valueField;

        /// <summary>
        /// Setting gzip here is what lets a part without a Type attribute deserialize to gzip,
        /// because the serializer never assigns a value for an attribute that is missing.
        /// </summary>
        public RTIFullPaymentSubmissionCompressedPart() {
            this.typeField = RTIFullPaymentSubmissionCompressedPartType.gzip;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RTIFullPaymentSubmissionCompressedPartType.gzip)]
        public RTIFullPaymentSubmissionCompressedPartType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "base64Binary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployee {

        /// <summary>
        /// When EmployeeDetails is null, the employee is written without a details element.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmployeeDetails employeeDetailsField;

        /// <summary>
        /// Each employment becomes its own Employment element directly inside the Employee, with no
        /// wrapper element; a null or empty array writes none.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmployment[] employmentField;

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmployeeDetails EmployeeDetails {
            get {
                return this.employeeDetailsField;
            }
            set {
                this.employeeDetailsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Employment")]
        public RTIFullPaymentSubmissionEmployeeEmployment[] Employment {
            get {
                return this.employmentField;
            }
            set {
                this.employmentField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmployeeDetails {

        /// <summary>
        /// The NINO is held as an unchecked string, and a null value is omitted.
        /// </summary>
        private string nINOField;

        private RTIFullPaymentSubmissionEmployeeEmployeeDetailsName nameField;

        private RTIFullPaymentSubmissionEmployeeEmployeeDetailsAddress addressField;

        /// <summary>
        /// The "date" data type writes only the date part, so the time is lost. For example,
        /// 1980-05-17 14:30 is written as 1980-05-17 and reads back at midnight. There is no
        /// BirthDateSpecified flag, so the element is always written, and an unset field goes out
        /// as 0001-01-01.
        /// </summary>
        private System.DateTime birthDateField;

        /// <summary>
        /// Gender has no Specified flag either, so the element is always written, carrying the
        /// enum's zero value if it was never set.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmployeeDetailsGender genderField;

        /// <summary>
        /// A null passport number leaves the PassportNumber element out.
        /// </summary>
        private string passportNumberField;

        /// <summary>
        /// When PartnerDetails is null, no partner element is written.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails partnerDetailsField;

        /// <remarks/>
        public string NINO {
            get {
                return this.nINOField;
            }
            set {
                this.nINOField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmployeeDetailsName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmployeeDetailsAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmployeeDetailsGender Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }

        /// <remarks/>
        public string PassportNumber {
            get {
                return this.passportNumberField;
            }
            set {
                this.passportNumberField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails PartnerDetails {
            get {
                return this.partnerDetailsField;
            }
            set {
                this.partnerDetailsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmployeeDetailsName {

        /// <summary>
        /// The title, initials and surname are plain strings, each omitted when null.
        /// </summary>
        private string ttlField;

        /// <summary>
        /// Each forename becomes a separate Fore element, in array order; a null or empty array
        /// writes none.
        /// </summary>
        private string[] foreField;

        private string initialsField;

        private string surField;

        /// <remarks/>
        public string Ttl {
            get {
                return this.ttlField;
            }
            set {
                this.ttlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore {
            get {
                return this.foreField;
            }
            set {
                this.foreField = value;
            }
        }

        /// <remarks/>
        public string Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
            }
        }

        /// <remarks/>
        public string Sur {
            get {
                return this.surField;
            }
            set {
                this.surField = value;
            }
        }
    }
}
