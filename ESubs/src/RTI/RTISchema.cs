/*
 * Serializable classes for the RTI message body. IRenvelope pairs an IRheader with an RTI element,
 * whose single Item holds one of three submission kinds picked by runtime type. The employer
 * payment summary branch is spelled out with its references, period figures, final-submission
 * markers and yes/no declarations, and the header and contact classes describe keys, period end,
 * telephones and names. Optional value members pair with XmlIgnore Specified flags that decide
 * whether they are written. IRenvelope also has two static helpers that overwrite an element's
 * xmlns attribute with the literal RTI.
 */
namespace RTI {
    using System.Xml.Serialization;

    /// <summary>
    /// Employer payment summary. Its child elements are written in declaration order, and
    /// reference-typed children are skipped when they are null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class RTIEmployerPaymentSummary {
        
        /// <summary>
        /// Null omits the EmpRefs element along with all three reference strings inside it.
        /// </summary>
        private RTIEmployerPaymentSummaryEmpRefs empRefsField;
        
        /// <summary>
        /// Kept as a plain string and written as given; nothing here parses it or checks its
        /// format.
        /// </summary>
        private string relatedTaxYearField;
        
        private object itemField;
        
        private RTIEmployerPaymentSummaryFinalSubmission finalSubmissionField;
        
        private RTIEmployerPaymentSummaryQuestionsAndDeclarations questionsAndDeclarationsField;

        public RTIEmployerPaymentSummaryEmpRefs EmpRefs {
            get {
                return this.empRefsField;
            }
            set {
                this.empRefsField = value;
            }
        }

        public string RelatedTaxYear {
            get {
                return this.relatedTaxYearField;
            }
            set {
                this.relatedTaxYearField = value;
            }
        }

        /// <summary>
        /// The serializer picks the element name from Item's runtime type. An RTI_YesType value
        /// writes NoPaymentForPeriod, and an RTIEmployerPaymentSummaryPaymentForPeriod instance
        /// writes PaymentForPeriod. Any other type makes serialization fail, null writes neither,
        /// and reading sets Item to whichever of the two was found.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NoPaymentForPeriod", typeof(RTI_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("PaymentForPeriod", typeof(RTIEmployerPaymentSummaryPaymentForPeriod))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <summary>
        /// Null omits FinalSubmission; an instance is written even when all its flags are false and
        /// ECON is null.
        /// </summary>
        public RTIEmployerPaymentSummaryFinalSubmission FinalSubmission {
            get {
                return this.finalSubmissionField;
            }
            set {
                this.finalSubmissionField = value;
            }
        }

        /// <summary>
        /// Null omits the declarations. When an instance is present, all six answers are written,
        /// because none of them has a flag.
        /// </summary>
        public RTIEmployerPaymentSummaryQuestionsAndDeclarations QuestionsAndDeclarations {
            get {
                return this.questionsAndDeclarationsField;
            }
            set {
                this.questionsAndDeclarationsField = value;
            }
        }
    }

    /// <summary>
    /// Three reference strings, each left out when null and written as an element when set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class RTIEmployerPaymentSummaryEmpRefs {
        
        private string officeNoField;
        
        private string payeRefField;
        
        private string aORefField;

        public string OfficeNo {
            get {
                return this.officeNoField;
            }
            set {
                this.officeNoField = value;
            }
        }

        public string PayeRef {
            get {
                return this.payeRefField;
            }
            set {
                this.payeRefField = value;
            }
        }

        public string AORef {
            get {
                return this.aORefField;
            }
            set {
                this.aORefField = value;
            }
        }
    }

    /// <summary>
    /// Period figures, every one a decimal paired with its own Specified flag. Only the flagged
    /// amounts are written, so an instance with no flags set produces an empty PaymentForPeriod
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class RTIEmployerPaymentSummaryPaymentForPeriod {
        
        private decimal advanceField;
        
        private bool advanceFieldSpecified;
        
        private decimal sSPRecoveredField;
        
        private bool sSPRecoveredFieldSpecified;
        
        private decimal sMPRecoveredField;
        
        private bool sMPRecoveredFieldSpecified;
        
        private decimal oSPPRecoveredField;
        
        private bool oSPPRecoveredFieldSpecified;
        
        private decimal sAPRecoveredField;
        
        private bool sAPRecoveredFieldSpecified;
        
        private decimal aSPPRecoveredField;
        
        private bool aSPPRecoveredFieldSpecified;
        
        private decimal nICCompensationOnSMPField;
        
        private bool nICCompensationOnSMPFieldSpecified;
        
        private decimal nICCompensationOnOSPPField;
        
        private bool nICCompensationOnOSPPFieldSpecified;
        
        private decimal nICCompensationOnSAPField;
        
        private bool nICCompensationOnSAPFieldSpecified;
        
        private decimal nICCompensationOnASPPField;
        
        private bool nICCompensationOnASPPFieldSpecified;
        
        private decimal cISDeductionsSufferedField;
        
        private bool cISDeductionsSufferedFieldSpecified;
        
        private decimal nICsHolidayField;
        
        private bool nICsHolidayFieldSpecified;

        /// <summary>
        /// Worked case: Advance set to 250 with AdvanceSpecified true writes an Advance element
        /// with text 250. With the flag false it writes nothing, even though the value stays 250 in
        /// memory.
        /// </summary>
        public decimal Advance {
            get {
                return this.advanceField;
            }
            set {
                this.advanceField = value;
            }
        }

        /// <summary>
        /// Reading a period without an Advance element leaves this false and Advance at 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvanceSpecified {
            get {
                return this.advanceFieldSpecified;
            }
            set {
                this.advanceFieldSpecified = value;
            }
        }

        /// <summary>
        /// The recovered amounts and the NIC compensation amounts below all follow the same rule:
        /// each is written only while its own Specified flag is true.
        /// </summary>
        public decimal SSPRecovered {
            get {
                return this.sSPRecoveredField;
            }
            set {
                this.sSPRecoveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSPRecoveredSpecified {
            get {
                return this.sSPRecoveredFieldSpecified;
            }
            set {
                this.sSPRecoveredFieldSpecified = value;
            }
        }

        public decimal SMPRecovered {
            get {
                return this.sMPRecoveredField;
            }
            set {
                this.sMPRecoveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMPRecoveredSpecified {
            get {
                return this.sMPRecoveredFieldSpecified;
            }
            set {
                this.sMPRecoveredFieldSpecified = value;
            }
        }

        public decimal OSPPRecovered {
            get {
                return this.oSPPRecoveredField;
            }
            set {
                this.oSPPRecoveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OSPPRecoveredSpecified {
            get {
                return this.oSPPRecoveredFieldSpecified;
            }
            set {
                this.oSPPRecoveredFieldSpecified = value;
            }
        }

        public decimal SAPRecovered {
            get {
                return this.sAPRecoveredField;
            }
            set {
                this.sAPRecoveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAPRecoveredSpecified {
            get {
                return this.sAPRecoveredFieldSpecified;
            }
            set {
                this.sAPRecoveredFieldSpecified = value;
            }
        }

        public decimal ASPPRecovered {
            get {
                return this.aSPPRecoveredField;
            }
            set {
                this.aSPPRecoveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASPPRecoveredSpecified {
            get {
                return this.aSPPRecoveredFieldSpecified;
            }
            set {
                this.aSPPRecoveredFieldSpecified = value;
            }
        }

        public decimal NICCompensationOnSMP {
            get {
                return this.nICCompensationOnSMPField;
            }
            set {
                this.nICCompensationOnSMPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnSMPSpecified {
            get {
                return this.nICCompensationOnSMPFieldSpecified;
            }
            set {
                this.nICCompensationOnSMPFieldSpecified = value;
            }
        }

        public decimal NICCompensationOnOSPP {
            get {
                return this.nICCompensationOnOSPPField;
            }
            set {
                this.nICCompensationOnOSPPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnOSPPSpecified {
            get {
                return this.nICCompensationOnOSPPFieldSpecified;
            }
            set {
                this.nICCompensationOnOSPPFieldSpecified = value;
            }
        }

        public decimal NICCompensationOnSAP {
            get {
                return this.nICCompensationOnSAPField;
            }
            set {
                this.nICCompensationOnSAPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnSAPSpecified {
            get {
                return this.nICCompensationOnSAPFieldSpecified;
            }
            set {
                this.nICCompensationOnSAPFieldSpecified = value;
            }
        }

        public decimal NICCompensationOnASPP {
            get {
                return this.nICCompensationOnASPPField;
            }
            set {
                this.nICCompensationOnASPPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnASPPSpecified {
            get {
                return this.nICCompensationOnASPPFieldSpecified;
            }
            set {
                this.nICCompensationOnASPPFieldSpecified = value;
            }
        }

        /// <summary>
        /// Optional like the others; a zero here is sent only if CISDeductionsSufferedSpecified is
        /// set.
        /// </summary>
        public decimal CISDeductionsSuffered {
            get {
                return this.cISDeductionsSufferedField;
            }
            set {
                this.cISDeductionsSufferedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CISDeductionsSufferedSpecified {
            get {
                return this.cISDeductionsSufferedFieldSpecified;
            }
            set {
                this.cISDeductionsSufferedFieldSpecified = value;
            }
        }

        public decimal NICsHoliday {
            get {
                return this.nICsHolidayField;
            }
            set {
                this.nICsHolidayField = value;
            }
        }

        /// <summary>
        /// Last flag in the class. When it is false, NICsHoliday is left out of the output and
        /// keeps 0 after reading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICsHolidaySpecified {
            get {
                return this.nICsHolidayFieldSpecified;
            }
            set {
                this.nICsHolidayFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Two optional yes-only markers and an ECON string. The markers are written independently
    /// through their flags, and ECON is written only when it is not null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class RTIEmployerPaymentSummaryFinalSubmission {
        
        private RTI_YesType becauseSchemeCeasedField;
        
        private bool becauseSchemeCeasedFieldSpecified;
        
        private RTI_YesType forYearField;
        
        private bool forYearFieldSpecified;
        
        private string eCONField;

        public RTI_YesType BecauseSchemeCeased {
            get {
                return this.becauseSchemeCeasedField;
            }
            set {
                this.becauseSchemeCeasedField = value;
            }
        }

        /// <summary>
        /// Gates BecauseSchemeCeased. If it is left false, the marker is never sent, even after the
        /// value has been assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BecauseSchemeCeasedSpecified {
            get {
                return this.becauseSchemeCeasedFieldSpecified;
            }
            set {
                this.becauseSchemeCeasedFieldSpecified = value;
            }
        }

        public RTI_YesType ForYear {
            get {
                return this.forYearField;
            }
            set {
                this.forYearField = value;
            }
        }

        /// <summary>
        /// Gates ForYear in the same way; the two markers do not depend on each other.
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

        /// <summary>
        /// Omitted when null and otherwise written as given, with no format check.
        /// </summary>
        public string ECON {
            get {
                return this.eCONField;
            }
            set {
                this.eCONField = value;
            }
        }
    }

    /// <summary>
    /// Six yes/no answers with no Specified flags, so every one is written whenever this block is
    /// present, and an unset answer sends the enum's default member.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class RTIEmployerPaymentSummaryQuestionsAndDeclarations {
        
        private RTI_YesNoType freeOfTaxPaymentsMadeToEmployeeField;
        
        private RTI_YesNoType expensesVouchersOrBenefitsFromOthersField;
        
        private RTI_YesNoType personEmployedOutsideUKWorkedFor30DaysOrMoreField;
        
        private RTI_YesNoType payToSomeoneElseField;
        
        private RTI_YesNoType p11DFormsDueField;
        
        private RTI_YesNoType serviceCompanyField;

        public RTI_YesNoType FreeOfTaxPaymentsMadeToEmployee {
            get {
                return this.freeOfTaxPaymentsMadeToEmployeeField;
            }
            set {
                this.freeOfTaxPaymentsMadeToEmployeeField = value;
            }
        }

        public RTI_YesNoType ExpensesVouchersOrBenefitsFromOthers {
            get {
                return this.expensesVouchersOrBenefitsFromOthersField;
            }
            set {
                this.expensesVouchersOrBenefitsFromOthersField = value;
            }
        }

        public RTI_YesNoType PersonEmployedOutsideUKWorkedFor30DaysOrMore {
            get {
                return this.personEmployedOutsideUKWorkedFor30DaysOrMoreField;
            }
            set {
                this.personEmployedOutsideUKWorkedFor30DaysOrMoreField = value;
            }
        }

        public RTI_YesNoType PayToSomeoneElse {
            get {
                return this.payToSomeoneElseField;
            }
            set {
                this.payToSomeoneElseField = value;
            }
        }

        public RTI_YesNoType P11DFormsDue {
            get {
                return this.p11DFormsDueField;
            }
            set {
                this.p11DFormsDueField = value;
            }
        }

        public RTI_YesNoType ServiceCompany {
            get {
                return this.serviceCompanyField;
            }
            set {
                this.serviceCompanyField = value;
            }
        }
    }

    /// <summary>
    /// Can serve as a document root in the RTI namespace. It wraps at most one submission in Item.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="RTI", IsNullable=false)]
    public class RTI {
        
        private object itemField;

        /// <summary>
        /// The element name comes from Item's runtime type: EmployerPaymentSummary,
        /// FullPaymentSubmission or NINOverificationRequest. An object of any other type makes
        /// serialization fail, and null writes no submission.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EmployerPaymentSummary", typeof(RTIEmployerPaymentSummary))]
        [System.Xml.Serialization.XmlElementAttribute("FullPaymentSubmission", typeof(RTIFullPaymentSubmission))]
        [System.Xml.Serialization.XmlElementAttribute("NINOverificationRequest", typeof(RTININOverificationRequest))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <summary>
    /// Can serve as a document root: the header first, then the RTI body, in that declaration
    /// order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="RTI", IsNullable=false)]
    public class IRenvelope {
        
        private IRheader iRheaderField;
        
        private RTI rTIField;

        public IRheader IRheader {
            get {
                return this.iRheaderField;
            }
            set {
                this.iRheaderField = value;
            }
        }

        public RTI RTI {
            get {
                return this.rTIField;
            }
            set {
                this.rTIField = value;
            }
        }
        
        /// <summary>
        /// Overwrites the value of the element's existing xmlns attribute with the literal RTI. The
        /// indexer returns null when the element has no xmlns attribute, so the element must
        /// already carry one or the Value access throws a NullReferenceException. Only the
        /// attribute text changes; the element's own NamespaceURI, fixed when it was created, stays
        /// the same.
        /// </summary>
        public static void InsertUnversionedNamespace(System.Xml.XmlElement xmlElement) {
            xmlElement.Attributes["xmlns"].Value = "RTI";
        }
        
        /// <summary>
        /// Applies the same rewrite to the first entry of message.Body.Any. It therefore needs a
        /// non-null Body whose Any holds at least one element; entries after the first are left
        /// untouched.
        /// </summary>
        public static void InsertUnversionedNamespace(GovTalkMessage message) {
            InsertUnversionedNamespace(message.Body.Any[0]);
        }
    }

    /// <summary>
    /// Header for the envelope, and also usable as a root on its own. Keys, Principal, Agent,
    /// Manifest, IRmark and Sender are each left out when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="RTI", IsNullable=false)]
    public class IRheader {
        
        private IRheaderKey[] keysField;
        
        private System.DateTime periodEndField;
        
        private IRheaderPrincipal principalField;
        
        private IRheaderAgent agentField;
        
        private IRheaderDefaultCurrency defaultCurrencyField;
        
        private bool defaultCurrencyFieldSpecified;
        
        private IRheaderManifest manifestField;
        
        private IRheaderIRmark iRmarkField;
        
        private IRheaderSender senderField;

        /// <summary>
        /// Used with no XmlElement on the property, XmlArrayItem writes a Keys wrapper element that
        /// contains one Key element per entry. A null array omits the wrapper as well.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Key", IsNullable=false)]
        public IRheaderKey[] Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }

        /// <summary>
        /// Date only, with the time of day dropped. It has no flag, so it is always written, as
        /// DateTime.MinValue's date if it was never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodEnd {
            get {
                return this.periodEndField;
            }
            set {
                this.periodEndField = value;
            }
        }

        public IRheaderPrincipal Principal {
            get {
                return this.principalField;
            }
            set {
                this.principalField = value;
            }
        }

        public IRheaderAgent Agent {
            get {
                return this.agentField;
            }
            set {
                this.agentField = value;
            }
        }

        public IRheaderDefaultCurrency DefaultCurrency {
            get {
                return this.defaultCurrencyField;
            }
            set {
                this.defaultCurrencyField = value;
            }
        }

        /// <summary>
        /// Gates DefaultCurrency; while it is false, the header carries no DefaultCurrency element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultCurrencySpecified {
            get {
                return this.defaultCurrencyFieldSpecified;
            }
            set {
                this.defaultCurrencyFieldSpecified = value;
            }
        }

        public IRheaderManifest Manifest {
            get {
                return this.manifestField;
            }
            set {
                this.manifestField = value;
            }
        }

        public IRheaderIRmark IRmark {
            get {
                return this.iRmarkField;
            }
            set {
                this.iRmarkField = value;
            }
        }

        public IRheaderSender Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
            }
        }
    }

    /// <summary>
    /// One key, written as a Key element whose Type attribute holds the type string and whose text
    /// holds the value. A null Type leaves the attribute off.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class IRheaderKey {
        
        private string typeField;
        
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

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
    /// Named type rather than anonymous, which lets the Telephone and Fax lists of the contact
    /// details both reuse it. Number and Extension are child elements, while Type, Mobile and
    /// Preferred are attributes, each gated by its flag.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="RTI")]
    public class RTI_TelephoneStructure {
        
        private string numberField;
        
        private string extensionField;
        
        private RTI_WorkHomeType typeField;
        
        private bool typeFieldSpecified;
        
        private RTI_YesNoType mobileField;
        
        private bool mobileFieldSpecified;
        
        private RTI_YesNoType preferredField;
        
        private bool preferredFieldSpecified;

        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }

        /// <summary>
        /// Written as an attribute on the telephone element, and only while TypeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RTI_WorkHomeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        /// <summary>
        /// Mobile and Preferred are separate optional attributes, so either one can be sent without
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RTI_YesNoType Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MobileSpecified {
            get {
                return this.mobileFieldSpecified;
            }
            set {
                this.mobileFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RTI_YesNoType Preferred {
            get {
                return this.preferredField;
            }
            set {
                this.preferredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredSpecified {
            get {
                return this.preferredFieldSpecified;
            }
            set {
                this.preferredFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Contact details, also a named type. Name is left out when null, and each array repeats its
    /// element name once per entry, with no wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="RTI")]
    public class RTI_ContactDetailsStructure {
        
        private RTI_ContactDetailsStructureName nameField;
        
        private RTI_ContactDetailsStructureEmail[] emailField;
        
        private RTI_TelephoneStructure[] telephoneField;
        
        private RTI_TelephoneStructure[] faxField;

        public RTI_ContactDetailsStructureName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <summary>
        /// Each entry becomes its own Email element; a null or empty array writes no Email
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public RTI_ContactDetailsStructureEmail[] Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Telephone")]
        public RTI_TelephoneStructure[] Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }

        /// <summary>
        /// Uses the same class as Telephone, so a fax entry has the same child elements and the
        /// same attributes as a telephone entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fax")]
        public RTI_TelephoneStructure[] Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
    }

    /// <summary>
    /// Name block: Ttl and Sur are single elements left out when null, and Fore may repeat.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="RTI")]
    public class RTI_ContactDetailsStructureName {
        
        private string ttlField;
        
        private string[] foreField;
        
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
        /// Written as one Fore element per array entry, in array order, with no wrapper. A null
        /// array writes no Fore elements.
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
