/*
 * Carries the deeper parts of an employee in the full payment submission: the home address, the
 * partner details, and each employment with its starter information, payroll ID change,
 * year-to-date figures and NI entries. Optional value-type fields come in pairs with a bool
 * Specified flag, which XmlSerializer reads to decide whether the element is written and sets when
 * it reads one. Two places use a choice identifier, so that a single property can be written under
 * several element names. The properties only store and return fields; setting the right flags and
 * choice values before serialization is up to the code that fills these objects.
 */
namespace RTI {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmployeeDetailsAddress {

        /// <summary>
        /// Each address line becomes its own Line element ahead of the postcode or country, with no
        /// wrapper element.
        /// </summary>
        private string[] lineField;

        /// <summary>
        /// Item is one string that is written as either a ForeignCountry or a UKPostcode element.
        /// The element name comes from ItemElementName, not from the text: with Item set to a
        /// postcode string and ItemElementName set to UKPostcode, the output is a UKPostcode
        /// element holding that string. On reading, whichever of the two elements is present fills
        /// Item and sets ItemElementName to match.
        /// </summary>
        private string itemField;

        /// <summary>
        /// XmlIgnore means this is never written itself; XmlChoiceIdentifier links it to Item by
        /// name. If it is left at its default, Item is written under the element that the enum's
        /// zero value names, so it should be set every time Item is.
        /// </summary>
        private ItemChoiceType itemElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public string[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails {

        /// <summary>
        /// The partner's NINO is an unchecked string, omitted when null.
        /// </summary>
        private string nINOField;

        /// <summary>
        /// When Name is null, the partner is written without a Name element.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName nameField;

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
        public RTIFullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName {

        /// <summary>
        /// Unlike the employee's name class, this one has no title. Each forename becomes its own
        /// Fore element, and a null array writes none.
        /// </summary>
        private string[] foreField;

        private string initialsField;

        private string surField;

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

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmployment {

        /// <summary>
        /// When Starter is null, the Starter element is left out of the employment.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentStarter starterField;

        /// <summary>
        /// PayId is a plain string, omitted when null.
        /// </summary>
        private string payIdField;

        /// <summary>
        /// When PayIdChgd is null, no PayIdChgd element is written.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentPayIdChgd payIdChgdField;

        /// <summary>
        /// IrrEmp is written only while IrrEmpSpecified is true; setting the value alone does not
        /// put it in the XML.
        /// </summary>
        private RTI_YesType irrEmpField;

        /// <summary>
        /// The serializer reads and sets this flag by name to match IrrEmp; it never appears in the
        /// XML.
        /// </summary>
        private bool irrEmpFieldSpecified;

        /// <summary>
        /// Only the date part is written. The element appears only while LeavingDateSpecified is
        /// true, so a leaving date assigned without setting the flag is silently dropped.
        /// </summary>
        private System.DateTime leavingDateField;

        /// <summary>
        /// This flag is set to true when a document with a LeavingDate element is read. If it stays
        /// false, LeavingDate keeps its default value and does not mean any real date.
        /// </summary>
        private bool leavingDateFieldSpecified;

        /// <summary>
        /// When FiguresToDate is null, that element is omitted.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentFiguresToDate figuresToDateField;

        private RTIFullPaymentSubmissionEmployeeEmploymentPayment paymentField;

        /// <summary>
        /// Each entry becomes its own NIlettersAndValues element with no wrapper element, and
        /// reading keeps them in document order.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentNIlettersAndValues[] nIlettersAndValuesField;

        /// <summary>
        /// When NIliability is null, that element is omitted.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentNIliability nIliabilityField;

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentStarter Starter {
            get {
                return this.starterField;
            }
            set {
                this.starterField = value;
            }
        }

        /// <remarks/>
        public string PayId {
            get {
                return this.payIdField;
            }
            set {
                this.payIdField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentPayIdChgd PayIdChgd {
            get {
                return this.payIdChgdField;
            }
            set {
                this.payIdChgdField = value;
            }
        }

        /// <remarks/>
        public RTI_YesType IrrEmp {
            get {
                return this.irrEmpField;
            }
            set {
                this.irrEmpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IrrEmpSpecified {
            get {
                return this.irrEmpFieldSpecified;
            }
            set {
                this.irrEmpFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime LeavingDate {
            get {
                return this.leavingDateField;
            }
            set {
                this.leavingDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeavingDateSpecified {
            get {
                return this.leavingDateFieldSpecified;
            }
            set {
                this.leavingDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentFiguresToDate FiguresToDate {
            get {
                return this.figuresToDateField;
            }
            set {
                this.figuresToDateField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentPayment Payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NIlettersAndValues")]
        public RTIFullPaymentSubmissionEmployeeEmploymentNIlettersAndValues[] NIlettersAndValues {
            get {
                return this.nIlettersAndValuesField;
            }
            set {
                this.nIlettersAndValuesField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentNIliability NIliability {
            get {
                return this.nIliabilityField;
            }
            set {
                this.nIliabilityField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmploymentStarter {

        /// <summary>
        /// Only the date part of StartDate is written, and only while StartDateSpecified is true.
        /// </summary>
        private System.DateTime startDateField;

        /// <summary>
        /// This is the flag the serializer pairs with StartDate; reading sets it to true when a
        /// StartDate element is found.
        /// </summary>
        private bool startDateFieldSpecified;

        /// <summary>
        /// StartDec is an enum that can be left out, so it is written only while StartDecSpecified
        /// is true.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentStarterStartDec startDecField;

        /// <summary>
        /// XmlSerializer sets this flag by name when it reads a StartDec element, and it writes
        /// StartDec only when the flag is true.
        /// </summary>
        private bool startDecFieldSpecified;

        /// <summary>
        /// StudentLoan is written only while StudentLoanSpecified is true.
        /// </summary>
        private RTI_YesType studentLoanField;

        /// <summary>
        /// This flag is paired with StudentLoan by name and is never written to the XML.
        /// </summary>
        private bool studentLoanFieldSpecified;

        /// <summary>
        /// When Seconded is null, that element is omitted; the same is true of OccPension and
        /// StatePension.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmploymentStarterSeconded secondedField;

        private RTIFullPaymentSubmissionEmployeeEmploymentStarterOccPension occPensionField;

        private RTIFullPaymentSubmissionEmployeeEmploymentStarterStatePension statePensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentStarterStartDec StartDec {
            get {
                return this.startDecField;
            }
            set {
                this.startDecField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDecSpecified {
            get {
                return this.startDecFieldSpecified;
            }
            set {
                this.startDecFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RTI_YesType StudentLoan {
            get {
                return this.studentLoanField;
            }
            set {
                this.studentLoanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudentLoanSpecified {
            get {
                return this.studentLoanFieldSpecified;
            }
            set {
                this.studentLoanFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentStarterSeconded Seconded {
            get {
                return this.secondedField;
            }
            set {
                this.secondedField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentStarterOccPension OccPension {
            get {
                return this.occPensionField;
            }
            set {
                this.occPensionField = value;
            }
        }

        /// <remarks/>
        public RTIFullPaymentSubmissionEmployeeEmploymentStarterStatePension StatePension {
            get {
                return this.statePensionField;
            }
            set {
                this.statePensionField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmploymentStarterSeconded {

        /// <summary>
        /// Item is one RTI_YesType value written under InOutUK, StayLessThan6Months or
        /// StayOver6Months, with the name taken from ItemElementName, so at most one of the three
        /// appears in each Seconded element. Item has no Specified flag, so one of the three is
        /// always written whenever Seconded is present.
        /// </summary>
        private RTI_YesType itemField;

        /// <summary>
        /// XmlChoiceIdentifier ties this to Item by name. It picks the element name on writing, and
        /// on reading it is set to whichever of the three elements was found.
        /// </summary>
        private ItemChoiceType1 itemElementNameField;

        /// <summary>
        /// EEACommCit is written only while EEACommCitSpecified is true.
        /// </summary>
        private RTI_YesType eEACommCitField;

        /// <summary>
        /// The serializer pairs this flag with EEACommCit by name and sets it when it reads that
        /// element.
        /// </summary>
        private bool eEACommCitFieldSpecified;

        /// <summary>
        /// EPM6 is written only while EPM6Specified is true.
        /// </summary>
        private RTI_YesType ePM6Field;

        /// <summary>
        /// This is the flag the serializer pairs with EPM6; it stays out of the XML.
        /// </summary>
        private bool ePM6FieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InOutUK", typeof(RTI_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("StayLessThan6Months", typeof(RTI_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("StayOver6Months", typeof(RTI_YesType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public RTI_YesType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        /// <remarks/>
        public RTI_YesType EEACommCit {
            get {
                return this.eEACommCitField;
            }
            set {
                this.eEACommCitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EEACommCitSpecified {
            get {
                return this.eEACommCitFieldSpecified;
            }
            set {
                this.eEACommCitFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RTI_YesType EPM6 {
            get {
                return this.ePM6Field;
            }
            set {
                this.ePM6Field = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmploymentStarterOccPension {

        /// <summary>
        /// Bereaved can be left out: it is written only while BereavedSpecified is true.
        /// </summary>
        private RTI_YesType bereavedField;

        /// <summary>
        /// The serializer pairs this flag with Bereaved by name and sets it when it reads that
        /// element.
        /// </summary>
        private bool bereavedFieldSpecified;

        /// <summary>
        /// Amount has no Specified flag, so it is always written, and it goes out as 0 if never
        /// set. Being a decimal, it keeps pence exactly; for example, 1234.56 is written as 1234.56
        /// with no binary rounding.
        /// </summary>
        private decimal amountField;

        /// <remarks/>
        public RTI_YesType Bereaved {
            get {
                return this.bereavedField;
            }
            set {
                this.bereavedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BereavedSpecified {
            get {
                return this.bereavedFieldSpecified;
            }
            set {
                this.bereavedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmploymentStarterStatePension {

        /// <summary>
        /// This class has the same fields as the occupational pension class. As a separate class it
        /// maps to the StatePension element, and again Bereaved is written only while
        /// BereavedSpecified is true.
        /// </summary>
        private RTI_YesType bereavedField;

        /// <summary>
        /// This flag is paired with Bereaved by name and is never written itself.
        /// </summary>
        private bool bereavedFieldSpecified;

        /// <summary>
        /// Like the occupational pension amount, this is always written and goes out as 0 when
        /// unset.
        /// </summary>
        private decimal amountField;

        /// <remarks/>
        public RTI_YesType Bereaved {
            get {
                return this.bereavedField;
            }
            set {
                this.bereavedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BereavedSpecified {
            get {
                return this.bereavedFieldSpecified;
            }
            set {
                this.bereavedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmploymentPayIdChgd {

        /// <summary>
        /// There is no Specified flag, so the indicator is always written whenever a PayIdChgd
        /// object exists; setting PayIdChgd to null is how the whole block is left out.
        /// </summary>
        private RTI_YesType payrollIdChangedIndicatorField;

        /// <summary>
        /// OldPayrollId is a plain string, omitted when null.
        /// </summary>
        private string oldPayrollIdField;

        /// <remarks/>
        public RTI_YesType PayrollIdChangedIndicator {
            get {
                return this.payrollIdChangedIndicatorField;
            }
            set {
                this.payrollIdChangedIndicatorField = value;
            }
        }

        /// <remarks/>
        public string OldPayrollId {
            get {
                return this.oldPayrollIdField;
            }
            set {
                this.oldPayrollIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "RTI")]
    public partial class RTIFullPaymentSubmissionEmployeeEmploymentFiguresToDate {

        /// <summary>
        /// TaxablePay and TotalTax have no Specified flags, so both are always written, as 0 if
        /// never set.
        /// </summary>
        private decimal taxablePayField;

        private decimal totalTaxField;

        /// <summary>
        /// StudentLoansTD is written only while StudentLoansTDSpecified is true, so a student loan
        /// total of 0 can be told apart from one that was never given.
        /// </summary>
        private decimal studentLoansTDField;

        /// <summary>
        /// The serializer pairs this flag with StudentLoansTD and sets it to true when it reads
        /// that element.
        /// </summary>
        private bool studentLoansTDFieldSpecified;

        /// <remarks/>
        public decimal TaxablePay {
            get {
                return this.taxablePayField;
            }
            set {
                this.taxablePayField = value;
            }
        }

        /// <remarks/>
        public decimal TotalTax {
            get {
                return this.totalTaxField;
            }
            set {
                this.totalTaxField = value;
            }
        }

        /// <remarks/>
        public decimal StudentLoansTD {
            get {
                return this.studentLoansTDField;
            }
            set {
                this.studentLoansTDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudentLoansTDSpecified {
            get {
                return this.studentLoansTDFieldSpecified;
            }
            set {
                this.studentLoansTDFieldSpecified = value;
            }
        }
    }
}
