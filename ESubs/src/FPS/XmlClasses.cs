/*
 * Holds the employee, employment, payment and final-submission parts of a full payment submission
 * as plain objects. System.Xml.Serialization.XmlSerializer turns these objects into XML in the
 * "FPS" namespace and reads them back. The classes form one tree: employee details hold the name,
 * address and partner; employment holds starter data, year-to-date figures, the current payment
 * and a list of NI letter rows; payment holds the car benefits, tax code, loan recoveries and
 * pension parts. Every property only reads or writes its backing field, so any check on values
 * happens outside these classes. Many optional members are paired with an XmlIgnore bool named
 * after them plus Specified, and that bool decides whether the element is written.
 */
namespace FPS {
    /// <summary>
    /// Personal details of one employee. AnonymousType=true gives the class no XML type name of its
    /// own, and Namespace="FPS" puts its child elements in that namespace. String and object
    /// members (NINO, Name, Address, PassportNumber, PartnerDetails) are left out of the output
    /// when null. BirthDate is a DateTime, so it can never be null, and BirthDateSpecified alone
    /// decides whether it is written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmployeeDetails {
        
        /// <summary>
        /// Stored exactly as assigned. This class does no format or length check on it, and a null
        /// value drops the NINO element.
        /// </summary>
        private string nINOField;
        
        private FullPaymentSubmissionEmployeeEmployeeDetailsName nameField;
        
        private FullPaymentSubmissionEmployeeEmployeeDetailsAddress addressField;

        /// <summary>
        /// Never null because DateTime is a value type. A BirthDate that was never assigned holds
        /// DateTime.MinValue, which is why the paired flag below exists.
        /// </summary>
        private System.DateTime birthDateField;

        /// <summary>
        /// Starts false. A BirthDate assigned without also setting BirthDateSpecified to true is
        /// therefore silently missing from the XML.
        /// </summary>
        private bool birthDateFieldSpecified;

        private FullPaymentSubmissionEmployeeEmployeeDetailsGender genderField;

        private string passportNumberField;

        private FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails partnerDetailsField;

        public string NINO {
            get {
                return this.nINOField;
            }
            set {
                this.nINOField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmployeeDetailsName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmployeeDetailsAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <summary>
        /// DataType date makes the serializer write and read this value as an xs:date, keeping only
        /// year, month and day. Any time of day held in the DateTime is dropped on output and comes
        /// back as midnight after a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer pairs it with BirthDate
        /// because its name is BirthDate plus Specified: it writes BirthDate only while the flag is
        /// true, and it sets the flag to true when it reads a BirthDate element. Renaming either
        /// property breaks that pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthDateSpecified {
            get {
                return this.birthDateFieldSpecified;
            }
            set {
                this.birthDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Has no Specified flag paired with it, so whether it is written depends only on its own
        /// value and type.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmployeeDetailsGender Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        public string PassportNumber {
            get {
                return this.passportNumberField;
            }
            set {
                this.passportNumberField = value;
            }
        }
        
        /// <summary>
        /// A null value leaves the whole PartnerDetails element out of the output, together with
        /// its nested NINO and Name.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails PartnerDetails {
            get {
                return this.partnerDetailsField;
            }
            set {
                this.partnerDetailsField = value;
            }
        }
    }

    /// <summary>
    /// Name parts of the employee. Ttl, Initials and Sur are single optional strings that are
    /// omitted when null. Fore can carry several forenames.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmployeeDetailsName {
        
        private string ttlField;
        
        private string[] foreField;
        
        private string initialsField;
        
        private string surField;
        
        public string Ttl {
            get {
                return this.ttlField;
            }
            set {
                this.ttlField = value;
            }
        }
        
        /// <summary>
        /// Each array entry becomes its own Fore element directly under the name element, with no
        /// wrapper element. A null or empty array writes no Fore at all. On reading, repeated Fore
        /// elements are gathered into this array in document order, so the first forename sits at
        /// index 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore {
            get {
                return this.foreField;
            }
            set {
                this.foreField = value;
            }
        }
        
        public string Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
            }
        }
        
        public string Sur {
            get {
                return this.surField;
            }
            set {
                this.surField = value;
            }
        }
    }

    /// <summary>
    /// Address of the employee. It has any number of Line elements, followed by one element that is
    /// either ForeignCountry or UKPostcode. ItemElementName picks which of the two is used.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmployeeDetailsAddress {
        
        private string[] lineField;
        
        private string itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        /// <summary>
        /// Flattened in the same way as Fore: one Line element per entry, written in array order,
        /// with no enclosing element. A null array writes no lines.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public string[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        /// <summary>
        /// XmlChoiceIdentifier names ItemElementName as the selector for this string. On output the
        /// selector's value decides whether the text goes out as ForeignCountry or as UKPostcode.
        /// On input the serializer sets the selector to the element it met. Setting Item alone
        /// leaves the selector at its default value, and that default then picks the element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ForeignCountry", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("UKPostcode", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the selector out of the XML; it only steers the element name used for
        /// Item. XmlChoiceIdentifier requires an enum here, so the selector always holds some
        /// value, even when Item is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    /// <summary>
    /// Identity of the employee's partner: a NINO and a name. Each is left out when null, and a
    /// fresh instance writes an empty PartnerDetails element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails {
        
        private string nINOField;
        
        private FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName nameField;
        
        public string NINO {
            get {
                return this.nINOField;
            }
            set {
                this.nINOField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// The partner's name. It matches the employee name except that it has no Ttl, and it is a
    /// separate type, so one cannot be assigned where the other is expected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName {
        
        private string[] foreField;
        
        private string initialsField;
        
        private string surField;
        
        /// <summary>
        /// Repeated Fore elements without a wrapper, exactly as in the employee name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore {
            get {
                return this.foreField;
            }
            set {
                this.foreField = value;
            }
        }
        
        public string Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
            }
        }
        
        public string Sur {
            get {
                return this.surField;
            }
            set {
                this.surField = value;
            }
        }
    }

    /// <summary>
    /// One employment of the employee. It holds indicator flags, starter and payroll-id-change
    /// blocks, year-to-date figures, the current payment and a list of NI letter rows. Each
    /// FullPaymentSubmission_YesType indicator here has a Specified flag, so the indicator appears
    /// in the XML only when its flag is true, whatever value it holds.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmployment {
        
        /// <summary>
        /// Together with offPayrollWorkerFieldSpecified this forms one optional indicator. The
        /// value is written only while the flag is true. OccPenInd, DirectorsNIC,
        /// PaymentToANonIndividual, IrrEmp and LeavingDate below use the same value-and-flag
        /// pattern.
        /// </summary>
        private FullPaymentSubmission_YesType offPayrollWorkerField;

        private bool offPayrollWorkerFieldSpecified;
        
        private FullPaymentSubmission_YesType occPenIndField;

        private bool occPenIndFieldSpecified;
        
        private FullPaymentSubmissionEmployeeEmploymentDirectorsNIC directorsNICField;

        private bool directorsNICFieldSpecified;
        
        /// <summary>
        /// Held as a string, so this class does no numeric or range check on it. A null value omits
        /// the element.
        /// </summary>
        private string taxWkOfApptOfDirectorField;
        
        private FullPaymentSubmissionEmployeeEmploymentStarter starterField;
        
        /// <summary>
        /// The current payroll id as plain text. When it has changed, PayIdChgd carries the
        /// previous id.
        /// </summary>
        private string payIdField;
        
        private FullPaymentSubmissionEmployeeEmploymentPayIdChgd payIdChgdField;
        
        private FullPaymentSubmission_YesType paymentToANonIndividualField;

        private bool paymentToANonIndividualFieldSpecified;

        private FullPaymentSubmission_YesType irrEmpField;

        private bool irrEmpFieldSpecified;
        
        /// <summary>
        /// A DateTime, so it cannot be null. It is written date-only, and only while
        /// leavingDateFieldSpecified is true. A leaving date set without the flag never reaches the
        /// XML.
        /// </summary>
        private System.DateTime leavingDateField;

        private bool leavingDateFieldSpecified;

        /// <summary>
        /// Written only when non-null. When present, its TaxablePay and TotalTax are always
        /// included.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentFiguresToDate figuresToDateField;
        
        private FullPaymentSubmissionEmployeeEmploymentPayment paymentField;
        
        /// <summary>
        /// Each entry is one NI letter row; the array is serialized flattened, as described on the
        /// property.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues[] nIlettersAndValuesField;
        
        public FullPaymentSubmission_YesType OffPayrollWorker {
            get {
                return this.offPayrollWorkerField;
            }
            set {
                this.offPayrollWorkerField = value;
            }
        }
        
        /// <summary>
        /// Reading a document that contains OffPayrollWorker sets this to true. Clearing the flag
        /// on an object read from XML drops the element on the next write, even though
        /// OffPayrollWorker still holds its value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OffPayrollWorkerSpecified {
            get {
                return this.offPayrollWorkerFieldSpecified;
            }
            set {
                this.offPayrollWorkerFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType OccPenInd {
            get {
                return this.occPenIndField;
            }
            set {
                this.occPenIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OccPenIndSpecified {
            get {
                return this.occPenIndFieldSpecified;
            }
            set {
                this.occPenIndFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Only written while DirectorsNICSpecified is true. Its type's values are defined outside
        /// these classes.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentDirectorsNIC DirectorsNIC {
            get {
                return this.directorsNICField;
            }
            set {
                this.directorsNICField = value;
            }
        }
        
        /// <summary>
        /// Must be set to true together with DirectorsNIC, or the value set there is lost on
        /// serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirectorsNICSpecified {
            get {
                return this.directorsNICFieldSpecified;
            }
            set {
                this.directorsNICFieldSpecified = value;
            }
        }
        
        public string TaxWkOfApptOfDirector {
            get {
                return this.taxWkOfApptOfDirectorField;
            }
            set {
                this.taxWkOfApptOfDirectorField = value;
            }
        }
        
        /// <summary>
        /// A null value means no Starter element. When a Starter is present, its own flags and null
        /// checks decide which of its children appear.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentStarter Starter {
            get {
                return this.starterField;
            }
            set {
                this.starterField = value;
            }
        }
        
        public string PayId {
            get {
                return this.payIdField;
            }
            set {
                this.payIdField = value;
            }
        }
        
        /// <summary>
        /// A null value omits the whole block. When present, its indicator and the old id (if
        /// non-null) are written inside it.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentPayIdChgd PayIdChgd {
            get {
                return this.payIdChgdField;
            }
            set {
                this.payIdChgdField = value;
            }
        }
        
        public FullPaymentSubmission_YesType PaymentToANonIndividual {
            get {
                return this.paymentToANonIndividualField;
            }
            set {
                this.paymentToANonIndividualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentToANonIndividualSpecified {
            get {
                return this.paymentToANonIndividualFieldSpecified;
            }
            set {
                this.paymentToANonIndividualFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType IrrEmp {
            get {
                return this.irrEmpField;
            }
            set {
                this.irrEmpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IrrEmpSpecified {
            get {
                return this.irrEmpFieldSpecified;
            }
            set {
                this.irrEmpFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Written as xs:date. Any time part of the DateTime is discarded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime LeavingDate {
            get {
                return this.leavingDateField;
            }
            set {
                this.leavingDateField = value;
            }
        }
        
        /// <summary>
        /// Pairs with LeavingDate by name: false keeps the leaving date out, true writes it, and
        /// reading a LeavingDate element sets it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeavingDateSpecified {
            get {
                return this.leavingDateFieldSpecified;
            }
            set {
                this.leavingDateFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentFiguresToDate FiguresToDate {
            get {
                return this.figuresToDateField;
            }
            set {
                this.figuresToDateField = value;
            }
        }
        
        /// <summary>
        /// A single payment per employment in this model. A null value leaves the Payment element
        /// out entirely.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentPayment Payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
        
        /// <summary>
        /// Flattened: one NIlettersAndValues element per entry, directly under Employment and in
        /// array order. A null or empty array writes no rows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NIlettersAndValues")]
        public FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues[] NIlettersAndValues {
            get {
                return this.nIlettersAndValuesField;
            }
            set {
                this.nIlettersAndValuesField = value;
            }
        }
    }

    /// <summary>
    /// Starter information for a new employment: a start date, a declaration, loan indicators, and
    /// optional secondment and pension sub-blocks. Every member here is either gated by a Specified
    /// flag or is an object dropped when null. A freshly constructed Starter therefore serializes
    /// as an empty Starter element until flags or sub-blocks are set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentStarter {
        
        /// <summary>
        /// Value type with DateTime.MinValue as its default. It is written date-only and only while
        /// startDateFieldSpecified is true.
        /// </summary>
        private System.DateTime startDateField;

        private bool startDateFieldSpecified;
        
        /// <summary>
        /// Paired with startDecFieldSpecified. Its type's members are defined outside these
        /// classes.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterStartDec startDecField;

        private bool startDecFieldSpecified;
        
        /// <summary>
        /// Loan indicator. It goes out only while studentLoanFieldSpecified is true;
        /// postgradLoanField below works the same way with its own flag.
        /// </summary>
        private FullPaymentSubmission_YesType studentLoanField;

        private bool studentLoanFieldSpecified;
        
        private FullPaymentSubmission_YesType postgradLoanField;

        private bool postgradLoanFieldSpecified;
        
        private FullPaymentSubmissionEmployeeEmploymentStarterSeconded secondedField;
        
        private FullPaymentSubmissionEmployeeEmploymentStarterOccPension occPensionField;
        
        private FullPaymentSubmissionEmployeeEmploymentStarterStatePension statePensionField;
        
        /// <summary>
        /// xs:date output, so only the calendar date of the start survives serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <summary>
        /// Must be set whenever StartDate is meant to be sent. Reading a StartDate element sets it
        /// to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentStarterStartDec StartDec {
            get {
                return this.startDecField;
            }
            set {
                this.startDecField = value;
            }
        }
        
        /// <summary>
        /// Gates StartDec in the same way; the serializer ignores the flag itself as an element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDecSpecified {
            get {
                return this.startDecFieldSpecified;
            }
            set {
                this.startDecFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType StudentLoan {
            get {
                return this.studentLoanField;
            }
            set {
                this.studentLoanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudentLoanSpecified {
            get {
                return this.studentLoanFieldSpecified;
            }
            set {
                this.studentLoanFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType PostgradLoan {
            get {
                return this.postgradLoanField;
            }
            set {
                this.postgradLoanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostgradLoanSpecified {
            get {
                return this.postgradLoanFieldSpecified;
            }
            set {
                this.postgradLoanFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Seconded, OccPension and StatePension are each left out when null, so an employee with
        /// no secondment or pension simply leaves these unset.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentStarterSeconded Seconded {
            get {
                return this.secondedField;
            }
            set {
                this.secondedField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentStarterOccPension OccPension {
            get {
                return this.occPensionField;
            }
            set {
                this.occPensionField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentStarterStatePension StatePension {
            get {
                return this.statePensionField;
            }
            set {
                this.statePensionField = value;
            }
        }
    }

    /// <summary>
    /// Secondment details. One choice element is picked by ItemElementName from InOutUK,
    /// Stay183DaysOrMore and StayLessThan183Days. EEACitizen and EPM6 are optional indicators.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentStarterSeconded {
        
        /// <summary>
        /// Holds the value written under whichever of the three choice names is selected.
        /// </summary>
        private FullPaymentSubmission_YesType itemField;

        /// <summary>
        /// Gates the choice element as a whole. When it is false, none of the three names is
        /// written, whatever ItemElementName holds.
        /// </summary>
        private bool itemFieldSpecified;
        
        private ItemChoiceType2 itemElementNameField;
        
        private FullPaymentSubmission_YesType eEACitizenField;

        private bool eEACitizenFieldSpecified;
        
        private FullPaymentSubmission_YesType ePM6Field;

        private bool ePM6FieldSpecified;
        
        /// <summary>
        /// All three names carry the same FullPaymentSubmission_YesType value, so the information
        /// lies in which element name is written, and ItemElementName decides that. ItemSpecified
        /// must also be true or nothing is written. After reading, ItemElementName tells which of
        /// the three was present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InOutUK", typeof(FullPaymentSubmission_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("Stay183DaysOrMore", typeof(FullPaymentSubmission_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("StayLessThan183Days", typeof(FullPaymentSubmission_YesType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public FullPaymentSubmission_YesType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// An enum by requirement of XmlChoiceIdentifier. It is ignored as an element and only
        /// chooses the name for Item. Leaving it unset picks the name matching its default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <summary>
        /// Pairs with Item by name, so the Specified pattern applies to a choice member just as it
        /// does to plain ones.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified {
            get {
                return this.itemFieldSpecified;
            }
            set {
                this.itemFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Written only while EEACitizenSpecified is true; EPM6 below follows the same rule with
        /// its own flag.
        /// </summary>
        public FullPaymentSubmission_YesType EEACitizen {
            get {
                return this.eEACitizenField;
            }
            set {
                this.eEACitizenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EEACitizenSpecified {
            get {
                return this.eEACitizenFieldSpecified;
            }
            set {
                this.eEACitizenFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType EPM6 {
            get {
                return this.ePM6Field;
            }
            set {
                this.ePM6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EPM6Specified {
            get {
                return this.ePM6FieldSpecified;
            }
            set {
                this.ePM6FieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Occupational pension details of a starter: an optional bereaved indicator and an amount. The
    /// amount is a decimal with no flag, so it is always written, as 0 when never set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentStarterOccPension {
        
        private FullPaymentSubmission_YesType bereavedField;

        private bool bereavedFieldSpecified;
        
        /// <summary>
        /// Always serialized. The decimal keeps its scale, so 1200m is written as 1200 and 1200.00m
        /// as 1200.00. Any rounding to two places has to happen before assignment.
        /// </summary>
        private decimal amountField;
        
        public FullPaymentSubmission_YesType Bereaved {
            get {
                return this.bereavedField;
            }
            set {
                this.bereavedField = value;
            }
        }
        
        /// <summary>
        /// Gates Bereaved only; Amount is unaffected by this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BereavedSpecified {
            get {
                return this.bereavedFieldSpecified;
            }
            set {
                this.bereavedFieldSpecified = value;
            }
        }
        
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    /// <summary>
    /// Has the same members and serialization behaviour as
    /// FullPaymentSubmissionEmployeeEmploymentStarterOccPension. It is a separate type, so changing
    /// one does not change the other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentStarterStatePension {

        private FullPaymentSubmission_YesType bereavedField;

        private bool bereavedFieldSpecified;

        /// <summary>
        /// Always written, 0 included, because no Specified flag pairs with it.
        /// </summary>
        private decimal amountField;

        public FullPaymentSubmission_YesType Bereaved {
            get {
                return this.bereavedField;
            }
            set {
                this.bereavedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BereavedSpecified {
            get {
                return this.bereavedFieldSpecified;
            }
            set {
                this.bereavedFieldSpecified = value;
            }
        }
        
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    /// <summary>
    /// Records a payroll id change. Neither member has a Specified flag: PayrollIdChangedIndicator
    /// is written whenever this block is present, and OldPayrollId is dropped only when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPayIdChgd {
        
        private FullPaymentSubmission_YesType payrollIdChangedIndicatorField;

        /// <summary>
        /// The previous payroll id, kept as text; no link to Employment.PayId is enforced here.
        /// </summary>
        private string oldPayrollIdField;
        
        public FullPaymentSubmission_YesType PayrollIdChangedIndicator {
            get {
                return this.payrollIdChangedIndicatorField;
            }
            set {
                this.payrollIdChangedIndicatorField = value;
            }
        }
        
        public string OldPayrollId {
            get {
                return this.oldPayrollIdField;
            }
            set {
                this.oldPayrollIdField = value;
            }
        }
    }

    /// <summary>
    /// Year-to-date totals for the employment. TaxablePay and TotalTax are decimals with no flag
    /// and are always written. The five loan, benefit and pension totals are each written only
    /// while their Specified flag is true, so a total of zero and an absent total stay distinct.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentFiguresToDate {
        
        /// <summary>
        /// A decimal keeps amounts exact in base ten. XmlSerializer writes it through XmlConvert
        /// with the invariant culture, so a period is the decimal separator whatever the machine's
        /// locale.
        /// </summary>
        private decimal taxablePayField;
        
        private decimal totalTaxField;
        
        /// <summary>
        /// With the flag set, a value of 0 is still written. With the flag clear, nothing is
        /// written, even for a non-zero value.
        /// </summary>
        private decimal studentLoansTDField;

        private bool studentLoansTDFieldSpecified;
        
        private decimal postgradLoansTDField;

        private bool postgradLoansTDFieldSpecified;
        
        private decimal benefitsTaxedViaPayrollYTDField;

        private bool benefitsTaxedViaPayrollYTDFieldSpecified;
        
        private decimal empeePenContribnsPaidYTDField;

        private bool empeePenContribnsPaidYTDFieldSpecified;
        
        private decimal empeePenContribnsNotPaidYTDField;

        private bool empeePenContribnsNotPaidYTDFieldSpecified;
        
        public decimal TaxablePay
        {
            get
            {
                return this.taxablePayField;
            }
            set
            {
                this.taxablePayField = value;
            }
        }
        
        public decimal TotalTax
        {
            get
            {
                return this.totalTaxField;
            }
            set
            {
                this.totalTaxField = value;
            }
        }
        
        public decimal StudentLoansTD
        {
            get
            {
                return this.studentLoansTDField;
            }
            set
            {
                this.studentLoansTDField = value;
            }
        }
        
        /// <summary>
        /// Reading StudentLoansTD from XML sets this to true. Code that builds the object must set
        /// it itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudentLoansTDSpecified
        {
            get
            {
                return this.studentLoansTDFieldSpecified;
            }
            set
            {
                this.studentLoansTDFieldSpecified = value;
            }
        }
        
        public decimal PostgradLoansTD
        {
            get
            {
                return this.postgradLoansTDField;
            }
            set
            {
                this.postgradLoansTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostgradLoansTDSpecified
        {
            get
            {
                return this.postgradLoansTDFieldSpecified;
            }
            set
            {
                this.postgradLoansTDFieldSpecified = value;
            }
        }
        
        public decimal BenefitsTaxedViaPayrollYTD
        {
            get
            {
                return this.benefitsTaxedViaPayrollYTDField;
            }
            set
            {
                this.benefitsTaxedViaPayrollYTDField = value;
            }
        }
        
        /// <summary>
        /// The same gate for the benefits total. Each flag in this class controls only the value it
        /// is named after.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BenefitsTaxedViaPayrollYTDSpecified
        {
            get
            {
                return this.benefitsTaxedViaPayrollYTDFieldSpecified;
            }
            set
            {
                this.benefitsTaxedViaPayrollYTDFieldSpecified = value;
            }
        }
        
        public decimal EmpeePenContribnsPaidYTD
        {
            get
            {
                return this.empeePenContribnsPaidYTDField;
            }
            set
            {
                this.empeePenContribnsPaidYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpeePenContribnsPaidYTDSpecified
        {
            get
            {
                return this.empeePenContribnsPaidYTDFieldSpecified;
            }
            set
            {
                this.empeePenContribnsPaidYTDFieldSpecified = value;
            }
        }
        
        public decimal EmpeePenContribnsNotPaidYTD
        {
            get
            {
                return this.empeePenContribnsNotPaidYTDField;
            }
            set
            {
                this.empeePenContribnsNotPaidYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpeePenContribnsNotPaidYTDSpecified
        {
            get
            {
                return this.empeePenContribnsNotPaidYTDFieldSpecified;
            }
            set
            {
                this.empeePenContribnsNotPaidYTDFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// One company car entry inside Payment.Benefits. Make and CO2 are strings dropped when null.
    /// FirstRegd, Price, AvailFrom and CashEquiv are value types with no flag and are always
    /// written, with the two dates written date-only. ZeroEmissionsMileage, ID and AvailTo depend
    /// on their Specified flags. FreeFuel is dropped when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar
    {

        private string makeField;

        /// <summary>
        /// Never null. If it is not assigned, the date part of DateTime.MinValue is written.
        /// </summary>
        private System.DateTime firstRegdField;

        /// <summary>
        /// Held as a string, so the figure is written exactly as given and no numeric check happens
        /// here.
        /// </summary>
        private string cO2Field;
        
        /// <summary>
        /// An int that is written only while zeroEmissionsMileageFieldSpecified is true. A value of
        /// 0 with the flag set is still written.
        /// </summary>
        private int zeroEmissionsMileageField;

        private bool zeroEmissionsMileageFieldSpecified;

        private FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFuel fuelField;
        
        /// <summary>
        /// Gates ID even though ID is a string. XmlSerializer honours the Specified pairing for
        /// reference types too, so a non-null ID is still left out while this flag is false.
        /// </summary>
        private bool iDSpecifiedField;
        
        private string iDField;
        
        private FullPaymentSubmission_YesNoType amendmentField;
        
        /// <summary>
        /// Always written, 0 included. Like the other amounts, it keeps whatever decimal scale it
        /// was given.
        /// </summary>
        private decimal priceField;
        
        private System.DateTime availFromField;
        
        private decimal cashEquivField;

        /// <summary>
        /// Gates AvailTo only. AvailFrom has no flag and is written on every serialization.
        /// </summary>
        private bool availToFieldSpecified;

        private System.DateTime availToField;
        
        /// <summary>
        /// A null value leaves out the FreeFuel element and everything inside it.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFreeFuel freeFuelField;
        
        public string Make
        {
            get
            {
                return this.makeField;
            }
            set
            {
                this.makeField = value;
            }
        }
        
        /// <summary>
        /// Written as xs:date, without any time of day.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime FirstRegd
        {
            get
            {
                return this.firstRegdField;
            }
            set
            {
                this.firstRegdField = value;
            }
        }
        
        public string CO2
        {
            get
            {
                return this.cO2Field;
            }
            set
            {
                this.cO2Field = value;
            }
        }

        public int ZeroEmissionsMileage
        {
            get
            {
                return this.zeroEmissionsMileageField;
            }
            set
            {
                this.zeroEmissionsMileageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZeroEmissionsMileageSpecified
        {
            get
            {
                return this.zeroEmissionsMileageFieldSpecified;
            }
            set
            {
                this.zeroEmissionsMileageFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFuel Fuel
        {
            get
            {
                return this.fuelField;
            }
            set
            {
                this.fuelField = value;
            }
        }
        
        /// <summary>
        /// Ignored members take no place in the output, so declaring this flag ahead of ID does not
        /// change the element order.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified
        {
            get
            {
                return this.iDSpecifiedField;
            }
            set
            {
                this.iDSpecifiedField = value;
            }
        }
        
        public string ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }
        
        public FullPaymentSubmission_YesNoType Amendment
        {
            get
            {
                return this.amendmentField;
            }
            set
            {
                this.amendmentField = value;
            }
        }
        
        public decimal Price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }
        
        /// <summary>
        /// Unlike AvailTo, this date has no flag and is written on every serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AvailFrom
        {
            get
            {
                return this.availFromField;
            }
            set
            {
                this.availFromField = value;
            }
        }
        
        public decimal CashEquiv
        {
            get
            {
                return this.cashEquivField;
            }
            set
            {
                this.cashEquivField = value;
            }
        }
        
        /// <summary>
        /// When true, AvailTo is written. When false, AvailTo is skipped even if it holds a real
        /// date.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailToSpecified
        {
            get
            {
                return this.availToFieldSpecified;
            }
            set
            {
                this.availToFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AvailTo
        {
            get
            {
                return this.availToField;
            }
            set
            {
                this.availToField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFreeFuel FreeFuel
        {
            get
            {
                return this.freeFuelField;
            }
            set
            {
                this.freeFuelField = value;
            }
        }
    }

    /// <summary>
    /// Free fuel benefit attached to a car. Provided and CashEquiv are value types with no flag and
    /// are always written. Withdrawn is written only while WithdrawnSpecified is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFreeFuel
    {
        
        private System.DateTime providedField;
        
        private decimal cashEquivField;

        /// <summary>
        /// Written date-only. It is ignored on output unless withdrawnFieldSpecified is true.
        /// </summary>
        private System.DateTime withdrawnField;

        private bool withdrawnFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Provided
        {
            get
            {
                return this.providedField;
            }
            set
            {
                this.providedField = value;
            }
        }
        
        public decimal CashEquiv
        {
            get
            {
                return this.cashEquivField;
            }
            set
            {
                this.cashEquivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawnSpecified
        {
            get
            {
                return this.withdrawnFieldSpecified;
            }
            set
            {
                this.withdrawnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Withdrawn
        {
            get
            {
                return this.withdrawnField;
            }
            set
            {
                this.withdrawnField = value;
            }
        }
    }

    /// <summary>
    /// The payment for the current period: pay frequency and date, period number, tax code, pay and
    /// deduction amounts, car benefits, loan recoveries, year-to-date statutory payment totals and
    /// pension parts. The serializer writes elements in the order it finds the properties, so
    /// moving a property can reorder the output. Most amounts carry a Specified flag. TaxablePay,
    /// TaxDeductedOrRefunded and PmtDate have none and are always written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPayment {
        
        /// <summary>
        /// Passed through as text. Nothing in this class computes or checks it.
        /// </summary>
        private string bacsHashCodeField;
        
        private FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq payFreqField;
        
        /// <summary>
        /// No Specified flag, so it is always written date-only, as the date of DateTime.MinValue
        /// if never assigned.
        /// </summary>
        private System.DateTime pmtDateField;

        /// <summary>
        /// Gates LateReason. It is declared ahead of the value it controls, which has no effect
        /// because the flag is never written.
        /// </summary>
        private bool lateReasonFieldSpecified;

        private FullPaymentSubmissionEmployeeEmploymentPaymentLateReason lateReasonField;
        
        /// <summary>
        /// The period number as text, written under either MonthNo or WeekNo according to
        /// itemElementNameField.
        /// </summary>
        private string itemField;

        private ItemChoiceType3 itemElementNameField;

        /// <summary>
        /// Kept as a string, so this class does no range check on the count it carries.
        /// </summary>
        private string periodsCoveredField;
        
        private FullPaymentSubmission_YesType aggregatedEarningsField;

        private bool aggregatedEarningsFieldSpecified;
        
        private FullPaymentSubmission_YesType pmtAfterLeavingField;

        private bool pmtAfterLeavingFieldSpecified;
        
        private FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked hoursWorkedField;
        
        private FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode taxCodeField;
        
        /// <summary>
        /// Always written, 0 included; TaxDeductedOrRefunded below behaves the same way.
        /// </summary>
        private decimal taxablePayField;
        
        private decimal nonTaxOrNICPmtField;

        private bool nonTaxOrNICPmtFieldSpecified;
        
        private decimal dednsFromNetPayField;

        private bool dednsFromNetPayFieldSpecified;
        
        private decimal payAfterStatDednsField;

        private bool payAfterStatDednsFieldSpecified;
        
        private decimal benefitsTaxedViaPayrollField;

        private bool benefitsTaxedViaPayrollFieldSpecified;
        
        private decimal class1ANICsYTDField;

        private bool class1ANICsYTDFieldSpecified;

        private decimal c1ANICterminationField;

        private bool c1ANICterminationFieldSpecified;
        
        private decimal c1ANICterminationYTDField;

        private bool c1ANICterminationYTDFieldSpecified;

        /// <summary>
        /// Each element is one car. The array is written wrapped, as described on the Benefits
        /// property.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar[] benefitsField;

        private decimal empeePenContribnsPaidField;

        private bool empeePenContribnsPaidFieldSpecified;

        private decimal itemsSubjectToClass1NICField;

        private bool itemsSubjectToClass1NICFieldSpecified;

        private decimal empeePenContribnsNotPaidField;

        private bool empeePenContribnsNotPaidFieldSpecified;

        /// <summary>
        /// An object that carries the amount as element text and an optional plan type attribute. A
        /// null value leaves it out.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecovered studentLoanRecoveredField;

        private decimal postgradLoanRecoveredField;

        private bool postgradLoanRecoveredFieldSpecified;

        /// <summary>
        /// No Specified flag and no sign restriction in this class. One decimal holds the figure
        /// whether it is a deduction or a refund.
        /// </summary>
        private decimal taxDeductedOrRefundedField;

        private FullPaymentSubmission_YesType onStrikeField;

        private bool onStrikeFieldSpecified;

        private FullPaymentSubmission_YesType unpaidAbsenceField;

        private bool unpaidAbsenceFieldSpecified;

        /// <summary>
        /// Each year-to-date total from here down to sPBPYTDField is paired with its own Specified
        /// flag. Each total goes out only when its flag is true, independently of the others.
        /// </summary>
        private decimal sSPYTDField;

        private bool sSPYTDFieldSpecified;

        private decimal sMPYTDField;

        private bool sMPYTDFieldSpecified;

        private decimal oSPPYTDField;

        private bool oSPPYTDFieldSpecified;

        private decimal sPPYTDField;

        private bool sPPYTDFieldSpecified;

        private decimal sAPYTDField;

        private bool sAPYTDFieldSpecified;

        private decimal aSPPYTDField;

        private bool aSPPYTDFieldSpecified;

        private decimal shPPYTDField;

        private bool shPPYTDFieldSpecified;

        private decimal sPBPYTDField;

        private bool sPBPYTDFieldSpecified;

        /// <summary>
        /// Flattened: each entry becomes a TrivialCommutationPayment element directly under
        /// Payment.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment[] trivialCommutationPaymentField;
        
        private FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown flexibleDrawdownField;

        /// <summary>
        /// An optional amount, written only while dRincomeFieldSpecified is true.
        /// </summary>
        private decimal dRincomeField;

        private bool dRincomeFieldSpecified;
        
        public string BacsHashCode {
            get {
                return this.bacsHashCodeField;
            }
            set {
                this.bacsHashCodeField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq PayFreq {
            get {
                return this.payFreqField;
            }
            set {
                this.payFreqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PmtDate {
            get {
                return this.pmtDateField;
            }
            set {
                this.pmtDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LateReasonSpecified {
            get {
                return this.lateReasonFieldSpecified;
            }
            set {
                this.lateReasonFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentPaymentLateReason LateReason {
            get {
                return this.lateReasonField;
            }
            set {
                this.lateReasonField = value;
            }
        }
        
        /// <summary>
        /// XmlChoiceIdentifier ties Item to ItemElementName. On output the selector picks MonthNo
        /// or WeekNo as the element name; on input the serializer records which of the two it read.
        /// A null Item writes neither, and the same text would go out as a week number if the
        /// selector named WeekNo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MonthNo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("WeekNo", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// An enum selector that is ignored as an element. It must be set to the intended name
        /// before serializing, because its default value otherwise decides between MonthNo and
        /// WeekNo.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType3 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <summary>
        /// DataType positiveInteger is how the serializer types this string in XML terms. The text
        /// itself is what this property holds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string PeriodsCovered {
            get {
                return this.periodsCoveredField;
            }
            set {
                this.periodsCoveredField = value;
            }
        }
        
        public FullPaymentSubmission_YesType AggregatedEarnings {
            get {
                return this.aggregatedEarningsField;
            }
            set {
                this.aggregatedEarningsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AggregatedEarningsSpecified {
            get {
                return this.aggregatedEarningsFieldSpecified;
            }
            set {
                this.aggregatedEarningsFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType PmtAfterLeaving {
            get {
                return this.pmtAfterLeavingField;
            }
            set {
                this.pmtAfterLeavingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PmtAfterLeavingSpecified {
            get {
                return this.pmtAfterLeavingFieldSpecified;
            }
            set {
                this.pmtAfterLeavingFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// HoursWorked and TaxCode have no flags; a null TaxCode object omits the whole TaxCode
        /// element.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked HoursWorked {
            get {
                return this.hoursWorkedField;
            }
            set {
                this.hoursWorkedField = value;
            }
        }
        
        public FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode TaxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }
        
        public decimal TaxablePay {
            get {
                return this.taxablePayField;
            }
            set {
                this.taxablePayField = value;
            }
        }
        
        public decimal NonTaxOrNICPmt {
            get {
                return this.nonTaxOrNICPmtField;
            }
            set {
                this.nonTaxOrNICPmtField = value;
            }
        }
        
        /// <summary>
        /// Gates NonTaxOrNICPmt. Reading that element from XML sets this to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonTaxOrNICPmtSpecified {
            get {
                return this.nonTaxOrNICPmtFieldSpecified;
            }
            set {
                this.nonTaxOrNICPmtFieldSpecified = value;
            }
        }
        
        public decimal DednsFromNetPay {
            get {
                return this.dednsFromNetPayField;
            }
            set {
                this.dednsFromNetPayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DednsFromNetPaySpecified {
            get {
                return this.dednsFromNetPayFieldSpecified;
            }
            set {
                this.dednsFromNetPayFieldSpecified = value;
            }
        }
        
        public decimal PayAfterStatDedns {
            get {
                return this.payAfterStatDednsField;
            }
            set {
                this.payAfterStatDednsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PayAfterStatDednsSpecified {
            get {
                return this.payAfterStatDednsFieldSpecified;
            }
            set {
                this.payAfterStatDednsFieldSpecified = value;
            }
        }
        
        public decimal BenefitsTaxedViaPayroll {
            get {
                return this.benefitsTaxedViaPayrollField;
            }
            set {
                this.benefitsTaxedViaPayrollField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BenefitsTaxedViaPayrollSpecified {
            get {
                return this.benefitsTaxedViaPayrollFieldSpecified;
            }
            set {
                this.benefitsTaxedViaPayrollFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Like every other year-to-date amount here, it needs its flag, Class1ANICsYTDSpecified,
        /// set to appear.
        /// </summary>
        public decimal Class1ANICsYTD {
            get {
                return this.class1ANICsYTDField;
            }
            set {
                this.class1ANICsYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Class1ANICsYTDSpecified {
            get {
                return this.class1ANICsYTDFieldSpecified;
            }
            set {
                this.class1ANICsYTDFieldSpecified = value;
            }
        }
        
        public decimal C1ANICtermination {
            get {
                return this.c1ANICterminationField;
            }
            set {
                this.c1ANICterminationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool C1ANICterminationSpecified {
            get {
                return this.c1ANICterminationFieldSpecified;
            }
            set {
                this.c1ANICterminationFieldSpecified = value;
            }
        }
        
        public decimal C1ANICterminationYTD {
            get {
                return this.c1ANICterminationYTDField;
            }
            set {
                this.c1ANICterminationYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool C1ANICterminationYTDSpecified {
            get {
                return this.c1ANICterminationYTDFieldSpecified;
            }
            set {
                this.c1ANICterminationYTDFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem makes this a wrapped list: one Benefits element holding a Car element for
        /// each entry. IsNullable=false means entries are not written as nil, so a null entry
        /// yields no Car element. A null array omits Benefits entirely, while an empty array writes
        /// an empty Benefits element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Car", IsNullable=false)]
        public FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCar[] Benefits {
            get {
                return this.benefitsField;
            }
            set {
                this.benefitsField = value;
            }
        }
        
        public decimal EmpeePenContribnsPaid {
            get {
                return this.empeePenContribnsPaidField;
            }
            set {
                this.empeePenContribnsPaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpeePenContribnsPaidSpecified {
            get {
                return this.empeePenContribnsPaidFieldSpecified;
            }
            set {
                this.empeePenContribnsPaidFieldSpecified = value;
            }
        }
        
        public decimal ItemsSubjectToClass1NIC {
            get {
                return this.itemsSubjectToClass1NICField;
            }
            set {
                this.itemsSubjectToClass1NICField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSubjectToClass1NICSpecified {
            get {
                return this.itemsSubjectToClass1NICFieldSpecified;
            }
            set {
                this.itemsSubjectToClass1NICFieldSpecified = value;
            }
        }
        
        public decimal EmpeePenContribnsNotPaid {
            get {
                return this.empeePenContribnsNotPaidField;
            }
            set {
                this.empeePenContribnsNotPaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpeePenContribnsNotPaidSpecified {
            get {
                return this.empeePenContribnsNotPaidFieldSpecified;
            }
            set {
                this.empeePenContribnsNotPaidFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Dropped when null. When present, it is one element whose text is the amount.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecovered StudentLoanRecovered {
            get {
                return this.studentLoanRecoveredField;
            }
            set {
                this.studentLoanRecoveredField = value;
            }
        }
        
        public decimal PostgradLoanRecovered {
            get {
                return this.postgradLoanRecoveredField;
            }
            set {
                this.postgradLoanRecoveredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostgradLoanRecoveredSpecified {
            get {
                return this.postgradLoanRecoveredFieldSpecified;
            }
            set {
                this.postgradLoanRecoveredFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Always present in the output, unlike the flagged amounts around it.
        /// </summary>
        public decimal TaxDeductedOrRefunded {
            get {
                return this.taxDeductedOrRefundedField;
            }
            set {
                this.taxDeductedOrRefundedField = value;
            }
        }
        
        /// <summary>
        /// Written only while OnStrikeSpecified is true; UnpaidAbsence below follows the same rule
        /// with its own flag.
        /// </summary>
        public FullPaymentSubmission_YesType OnStrike {
            get {
                return this.onStrikeField;
            }
            set {
                this.onStrikeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnStrikeSpecified {
            get {
                return this.onStrikeFieldSpecified;
            }
            set {
                this.onStrikeFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType UnpaidAbsence {
            get {
                return this.unpaidAbsenceField;
            }
            set {
                this.unpaidAbsenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnpaidAbsenceSpecified {
            get {
                return this.unpaidAbsenceFieldSpecified;
            }
            set {
                this.unpaidAbsenceFieldSpecified = value;
            }
        }
        
        public decimal SSPYTD {
            get {
                return this.sSPYTDField;
            }
            set {
                this.sSPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSPYTDSpecified {
            get {
                return this.sSPYTDFieldSpecified;
            }
            set {
                this.sSPYTDFieldSpecified = value;
            }
        }
        
        public decimal SMPYTD {
            get {
                return this.sMPYTDField;
            }
            set {
                this.sMPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMPYTDSpecified {
            get {
                return this.sMPYTDFieldSpecified;
            }
            set {
                this.sMPYTDFieldSpecified = value;
            }
        }
        
        public decimal OSPPYTD {
            get {
                return this.oSPPYTDField;
            }
            set {
                this.oSPPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OSPPYTDSpecified {
            get {
                return this.oSPPYTDFieldSpecified;
            }
            set {
                this.oSPPYTDFieldSpecified = value;
            }
        }
        
        public decimal SPPYTD {
            get {
                return this.sPPYTDField;
            }
            set {
                this.sPPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SPPYTDSpecified {
            get {
                return this.sPPYTDFieldSpecified;
            }
            set {
                this.sPPYTDFieldSpecified = value;
            }
        }
        
        public decimal SAPYTD {
            get {
                return this.sAPYTDField;
            }
            set {
                this.sAPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAPYTDSpecified {
            get {
                return this.sAPYTDFieldSpecified;
            }
            set {
                this.sAPYTDFieldSpecified = value;
            }
        }
        
        public decimal ASPPYTD {
            get {
                return this.aSPPYTDField;
            }
            set {
                this.aSPPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASPPYTDSpecified {
            get {
                return this.aSPPYTDFieldSpecified;
            }
            set {
                this.aSPPYTDFieldSpecified = value;
            }
        }
        
        public decimal ShPPYTD {
            get {
                return this.shPPYTDField;
            }
            set {
                this.shPPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShPPYTDSpecified {
            get {
                return this.shPPYTDFieldSpecified;
            }
            set {
                this.shPPYTDFieldSpecified = value;
            }
        }
        
        public decimal SPBPYTD {
            get {
                return this.sPBPYTDField;
            }
            set {
                this.sPBPYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SPBPYTDSpecified {
            get {
                return this.sPBPYTDFieldSpecified;
            }
            set {
                this.sPBPYTDFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Repeated directly under Payment without a wrapper, one element per array entry, in array
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TrivialCommutationPayment")]
        public FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment[] TrivialCommutationPayment {
            get {
                return this.trivialCommutationPaymentField;
            }
            set {
                this.trivialCommutationPaymentField = value;
            }
        }
        
        /// <summary>
        /// A null value leaves out the FlexibleDrawdown element.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown FlexibleDrawdown {
            get {
                return this.flexibleDrawdownField;
            }
            set {
                this.flexibleDrawdownField = value;
            }
        }
        
        public decimal DRincome {
            get {
                return this.dRincomeField;
            }
            set {
                this.dRincomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DRincomeSpecified {
            get {
                return this.dRincomeFieldSpecified;
            }
            set {
                this.dRincomeFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Student loan amount recovered, written as the element's text, with an optional PlanType
    /// attribute on the same element. For example, Value 42.50m with PlanTypeSpecified true yields
    /// one StudentLoanRecovered element carrying a PlanType attribute and the text 42.50. With the
    /// flag false, only the text is written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecovered : object {
        
        private decimal valueField;
        
        private FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecoveredPlanType planTypeField;
        
        private bool planTypeFieldSpecified;
        
        /// <summary>
        /// XmlAttribute writes this on the StudentLoanRecovered element itself rather than as a
        /// child, and only while PlanTypeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecoveredPlanType PlanType {
            get {
                return this.planTypeField;
            }
            set {
                this.planTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlanTypeSpecified {
            get {
                return this.planTypeFieldSpecified;
            }
            set {
                this.planTypeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// XmlText makes the decimal the element's text content. It has no flag, so it is always
        /// written, 0 included.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Tax code text with optional attributes. BasisNonCumulative appears only while its Specified
    /// flag is true, TaxRegime only when non-null, and the code itself is the element text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPaymentTaxCode : object {
        
        private FullPaymentSubmission_YesType basisNonCumulativeField;
        
        private bool basisNonCumulativeFieldSpecified;
        
        private string taxRegimeField;
        
        private string valueField;
        
        /// <summary>
        /// Written as an attribute of TaxCode, and gated by BasisNonCumulativeSpecified like any
        /// element value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FullPaymentSubmission_YesType BasisNonCumulative {
            get {
                return this.basisNonCumulativeField;
            }
            set {
                this.basisNonCumulativeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisNonCumulativeSpecified {
            get {
                return this.basisNonCumulativeFieldSpecified;
            }
            set {
                this.basisNonCumulativeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A string attribute, so it is simply omitted when null; no flag pairs with it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaxRegime {
            get {
                return this.taxRegimeField;
            }
            set {
                this.taxRegimeField = value;
            }
        }
        
        /// <summary>
        /// The tax code is held as a string and written exactly as given as the element text; this
        /// class does no format check on it.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// One trivial commutation amount, written as element text, together with an attribute that
    /// gives its type. No Specified flag pairs with either member.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPayment : object {
        
        private decimal valueField;
        
        private FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType typeField;
        
        /// <summary>
        /// The property name is lower case, and XmlAttribute without a name uses the property name,
        /// so the attribute is written as type. Renaming the property would rename the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// Element text holding the amount; it keeps the decimal scale it was assigned with.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Flexible drawdown details: three indicators and two amounts. Each is optional and goes out
    /// only while its Specified flag is true, so a fresh instance writes an empty FlexibleDrawdown
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentPaymentFlexibleDrawdown {
        
        private FullPaymentSubmission_YesType flexiblyAccessingPensionRightsField;
        
        private bool flexiblyAccessingPensionRightsFieldSpecified;
        
        private FullPaymentSubmission_YesType pensionDeathBenefitField;
        
        private bool pensionDeathBenefitFieldSpecified;
        
        private FullPaymentSubmission_YesType seriousIllHealthLumpSumField;
        
        private bool seriousIllHealthLumpSumFieldSpecified;
        
        /// <summary>
        /// Written only while taxablePaymentFieldSpecified is true; nontaxablePaymentField below
        /// has its own, separate flag.
        /// </summary>
        private decimal taxablePaymentField;
        
        private bool taxablePaymentFieldSpecified;
        
        private decimal nontaxablePaymentField;
        
        private bool nontaxablePaymentFieldSpecified;
        
        public FullPaymentSubmission_YesType FlexiblyAccessingPensionRights {
            get {
                return this.flexiblyAccessingPensionRightsField;
            }
            set {
                this.flexiblyAccessingPensionRightsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlexiblyAccessingPensionRightsSpecified {
            get {
                return this.flexiblyAccessingPensionRightsFieldSpecified;
            }
            set {
                this.flexiblyAccessingPensionRightsFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType PensionDeathBenefit {
            get {
                return this.pensionDeathBenefitField;
            }
            set {
                this.pensionDeathBenefitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PensionDeathBenefitSpecified {
            get {
                return this.pensionDeathBenefitFieldSpecified;
            }
            set {
                this.pensionDeathBenefitFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType SeriousIllHealthLumpSum {
            get {
                return this.seriousIllHealthLumpSumField;
            }
            set {
                this.seriousIllHealthLumpSumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeriousIllHealthLumpSumSpecified {
            get {
                return this.seriousIllHealthLumpSumFieldSpecified;
            }
            set {
                this.seriousIllHealthLumpSumFieldSpecified = value;
            }
        }
        
        public decimal TaxablePayment {
            get {
                return this.taxablePaymentField;
            }
            set {
                this.taxablePaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxablePaymentSpecified {
            get {
                return this.taxablePaymentFieldSpecified;
            }
            set {
                this.taxablePaymentFieldSpecified = value;
            }
        }
        
        public decimal NontaxablePayment {
            get {
                return this.nontaxablePaymentField;
            }
            set {
                this.nontaxablePaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NontaxablePaymentSpecified {
            get {
                return this.nontaxablePaymentFieldSpecified;
            }
            set {
                this.nontaxablePaymentFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// One row of NI figures for a single NI letter. The eight decimal amounts without a flag are
    /// always written, 0 included, and SCON is written when non-null. PTtoUAPYTD, UAPtoUELYTD and
    /// PTtoUELYTD have Specified flags and can be left out.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues {
        
        private FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter nIletterField;
        
        /// <summary>
        /// Optional text, omitted when null; no format check happens here.
        /// </summary>
        private string sCONField;
        
        /// <summary>
        /// Always written. The in-period and year-to-date values are held separately, and this
        /// class keeps no link between them.
        /// </summary>
        private decimal grossEarningsForNICsInPdField;
        
        private decimal grossEarningsForNICsYTDField;
        
        private decimal atLELYTDField;
        
        private decimal lELtoPTYTDField;
        
        /// <summary>
        /// The first of the only three optional amounts in this row. Each is written only while its
        /// own flag is true.
        /// </summary>
        private decimal pTtoUAPYTDField;

        private bool pTtoUAPYTDFieldSpecified;
        
        private decimal uAPtoUELYTDField;

        private bool uAPtoUELYTDFieldSpecified;
        
        private decimal pTtoUELYTDField;

        private bool pTtoUELYTDFieldSpecified;
        
        private decimal totalEmpNICInPdField;
        
        private decimal totalEmpNICYTDField;
        
        private decimal empeeContribnsInPdField;
        
        private decimal empeeContribnsYTDField;
        
        public FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter NIletter {
            get {
                return this.nIletterField;
            }
            set {
                this.nIletterField = value;
            }
        }
        
        public string SCON {
            get {
                return this.sCONField;
            }
            set {
                this.sCONField = value;
            }
        }
        
        public decimal GrossEarningsForNICsInPd {
            get {
                return this.grossEarningsForNICsInPdField;
            }
            set {
                this.grossEarningsForNICsInPdField = value;
            }
        }
        
        public decimal GrossEarningsForNICsYTD {
            get {
                return this.grossEarningsForNICsYTDField;
            }
            set {
                this.grossEarningsForNICsYTDField = value;
            }
        }
        
        public decimal AtLELYTD {
            get {
                return this.atLELYTDField;
            }
            set {
                this.atLELYTDField = value;
            }
        }
        
        public decimal LELtoPTYTD {
            get {
                return this.lELtoPTYTDField;
            }
            set {
                this.lELtoPTYTDField = value;
            }
        }
        
        public decimal PTtoUAPYTD {
            get {
                return this.pTtoUAPYTDField;
            }
            set {
                this.pTtoUAPYTDField = value;
            }
        }
        
        /// <summary>
        /// Gates PTtoUAPYTD. Reading the element sets this to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PTtoUAPYTDSpecified {
            get {
                return this.pTtoUAPYTDFieldSpecified;
            }
            set {
                this.pTtoUAPYTDFieldSpecified = value;
            }
        }
        
        public decimal UAPtoUELYTD {
            get {
                return this.uAPtoUELYTDField;
            }
            set {
                this.uAPtoUELYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UAPtoUELYTDSpecified {
            get {
                return this.uAPtoUELYTDFieldSpecified;
            }
            set {
                this.uAPtoUELYTDFieldSpecified = value;
            }
        }
        
        public decimal PTtoUELYTD {
            get {
                return this.pTtoUELYTDField;
            }
            set {
                this.pTtoUELYTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PTtoUELYTDSpecified {
            get {
                return this.pTtoUELYTDFieldSpecified;
            }
            set {
                this.pTtoUELYTDFieldSpecified = value;
            }
        }
        
        public decimal TotalEmpNICInPd {
            get {
                return this.totalEmpNICInPdField;
            }
            set {
                this.totalEmpNICInPdField = value;
            }
        }
        
        public decimal TotalEmpNICYTD {
            get {
                return this.totalEmpNICYTDField;
            }
            set {
                this.totalEmpNICYTDField = value;
            }
        }
        
        public decimal EmpeeContribnsInPd {
            get {
                return this.empeeContribnsInPdField;
            }
            set {
                this.empeeContribnsInPdField = value;
            }
        }
        
        public decimal EmpeeContribnsYTD {
            get {
                return this.empeeContribnsYTDField;
            }
            set {
                this.empeeContribnsYTDField = value;
            }
        }
    }

    /// <summary>
    /// Marks a final submission. BecauseSchemeCeased, DateSchemeCeased and ForYear are each written
    /// only while their Specified flag is true, so an instance with no flags set serializes as an
    /// empty FinalSubmission element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmissionFinalSubmission {
        
        private FullPaymentSubmission_YesType becauseSchemeCeasedField;
        
        private bool becauseSchemeCeasedFieldSpecified;
        
        /// <summary>
        /// Written as xs:date, and only while dateSchemeCeasedFieldSpecified is true.
        /// </summary>
        private System.DateTime dateSchemeCeasedField;
        
        private bool dateSchemeCeasedFieldSpecified;
        
        private FullPaymentSubmission_YesType forYearField;
        
        private bool forYearFieldSpecified;
        
        public FullPaymentSubmission_YesType BecauseSchemeCeased {
            get {
                return this.becauseSchemeCeasedField;
            }
            set {
                this.becauseSchemeCeasedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BecauseSchemeCeasedSpecified {
            get {
                return this.becauseSchemeCeasedFieldSpecified;
            }
            set {
                this.becauseSchemeCeasedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The date part alone is serialized; any time component is lost.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateSchemeCeased {
            get {
                return this.dateSchemeCeasedField;
            }
            set {
                this.dateSchemeCeasedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSchemeCeasedSpecified {
            get {
                return this.dateSchemeCeasedFieldSpecified;
            }
            set {
                this.dateSchemeCeasedFieldSpecified = value;
            }
        }
        
        public FullPaymentSubmission_YesType ForYear {
            get {
                return this.forYearField;
            }
            set {
                this.forYearField = value;
            }
        }
        
        /// <summary>
        /// Pairs with ForYear by name. It is independent of the two scheme-ceased flags above, so
        /// any combination of the three can be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForYearSpecified {
            get {
                return this.forYearFieldSpecified;
            }
            set {
                this.forYearFieldSpecified = value;
            }
        }
    }
}
