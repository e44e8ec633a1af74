/*
 * Defines the XmlSerializer object model for one envelope format: IRenvelope is the root, holding
 * an IRheader (keys, period end, principal and agent contacts, manifest, IRmark, sender) followed
 * by an EmployerPaymentSummary, whose nested classes map one-to-one onto child elements. Every
 * type is bound to the namespace "EPS", and element order follows the order in which properties
 * are declared. Optional value-typed members are paired with XmlIgnore'd ...Specified flags, which
 * a caller must set to true or the element is left out. InsertUnversionedNamespace expects the
 * envelope to be the first element of a GovTalkMessage body already carrying an xmlns attribute,
 * and sets that attribute to NS.
 */
namespace EPS {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="EPS", IsNullable=false)]
    public class IRenvelope {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public const string NS = "EPS";
        public IRheader IRheader { get; set; }
        public EmployerPaymentSummary EmployerPaymentSummary { get; set; }
        
        /// <summary>
        /// Replaces the value of an existing xmlns attribute. The element must already have one:
        /// XmlAttributeCollection's string indexer returns null for a missing attribute, and the
        /// assignment then throws NullReferenceException.
        /// </summary>
        public static void InsertUnversionedNamespace(System.Xml.XmlElement xmlElement)
        {
            xmlElement.Attributes["xmlns"].Value = NS;
        }

        /// <summary>
        /// Passes only the first entry of message.Body.Any to the XmlElement overload, so the
        /// envelope must be the first body element; any later entries are not touched.
        /// </summary>
        public static void InsertUnversionedNamespace(GovTalkMessage message)
        {
            InsertUnversionedNamespace(message.Body.Any[0]);
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="EPS", IsNullable=false)]
    public class IRheader {
        
        /// <summary>
        /// Written as a Keys wrapper element holding one Key element per array entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }
        
        /// <summary>
        /// DataType date writes only the yyyy-MM-dd part, so any time of day is dropped; having no
        /// Specified flag, this element is always written, as 0001-01-01 if never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodEnd { get; set; }
        public IRheaderPrincipal Principal { get; set; }
        public IRheaderAgent Agent { get; set; }
        public IRheaderDefaultCurrency DefaultCurrency { get; set; }
        
        /// <summary>
        /// XmlSerializer writes DefaultCurrency only while this is true, and sets it to true when
        /// it reads that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultCurrencySpecified { get; set; }
        public IRheaderManifest Manifest { get; set; }
        public IRheaderIRmark IRmark { get; set; }
        public IRheaderSender Sender { get; set; }
    }
    
    /// <summary>
    /// Serializes as a Key element whose Type attribute comes from Type and whose text content is
    /// Value; a null Type leaves the attribute out.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderKey {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// Number and Extension are child elements; Type, Mobile and Preferred are attributes, each
    /// written only when its ...Specified flag is true, since an enum can never be null and so
    /// cannot signal absence by itself.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="EPS")]
    public class EPS_TelephoneStructure {
        public string Number { get; set; }
        public string Extension { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EPS_WorkHomeType Type { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EPS_YesNoType Mobile { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MobileSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EPS_YesNoType Preferred { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredSpecified { get; set; }
    }
    
    /// <summary>
    /// Each EPS_YesType flag is written only when its Specified twin is true, so assigning Agri
    /// alone emits nothing; Aid is a reference and is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="EPS")]
    public class DeMinimisStateAid {
        
        public EPS_YesType Agri { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgriSpecified { get; set; }
        
        public EPS_YesType FisheriesAqua { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FisheriesAquaSpecified { get; set; }
        
        public EPS_YesType RoadTrans { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadTransSpecified { get; set; }
        
        public EPS_YesType Indust { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndustSpecified { get; set; }
        
        public EPS_YesType NA { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NASpecified { get; set; }
        public EPS_IRmonetaryType Aid { get; set; }
    }
    
    /// <summary>
    /// Email, Telephone and Fax have no wrapper: each array entry becomes its own sibling element,
    /// so two Telephone entries give two Telephone elements directly under the contact, and a null
    /// or empty array writes none.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="EPS")]
    public class EPS_ContactDetailsStructure {
        public EPS_ContactDetailsStructureName Name { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public EPS_ContactDetailsStructureEmail[] Email { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Telephone")]
        public EPS_TelephoneStructure[] Telephone { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Fax")]
        public EPS_TelephoneStructure[] Fax { get; set; }
    }
    
    /// <summary>
    /// Fore repeats once per entry, so two forenames give two Fore elements between Ttl and Sur.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPS_ContactDetailsStructureName {
        public string Ttl { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore { get; set; }
        public string Sur { get; set; }
    }
    
    /// <summary>
    /// Amount as element text with the currency in the Cur attribute; a null Cur leaves the
    /// attribute out, while Value, being a decimal, is always written, as 0 when unset.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPS_IRmonetaryType {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Cur { get; set; }
    }
    
    /// <summary>
    /// The address itself is Value, written as element text; Type and Preferred become attributes
    /// only when their Specified flags are true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPS_ContactDetailsStructureEmail {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EPS_WorkHomeType Type { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EPS_YesNoType Preferred { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderPrincipal {
        public EPS_ContactDetailsStructure Contact { get; set; }
    }
    
    /// <summary>
    /// Agent details; each string member, Address and Contact are left out when null, so only
    /// assigned parts appear.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderAgent {
        public string AgentID { get; set; }
        public string Company { get; set; }
        public IRheaderAgentAddress Address { get; set; }
        public EPS_ContactDetailsStructure Contact { get; set; }
    }
    
    /// <summary>
    /// Line repeats once per entry, ahead of PostCode and Country, keeping the entries' array
    /// order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderAgentAddress {
        
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public string[] Line { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }
    
    /// <summary>
    /// Contains is written as a Contains wrapper element with one Reference element per entry.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderManifest {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reference", IsNullable=false)]
        public IRheaderManifestReference[] Contains { get; set; }
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderManifestReference {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Namespace { get; set; }
        public string SchemaVersion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string TopElementName { get; set; }
    }
    
    /// <summary>
    /// Type has no Specified flag, so the attribute is always written, with the enum's zero value
    /// if never assigned; Value is the element text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class IRheaderIRmark {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IRheaderIRmarkType Type { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// Body of the envelope. Its Specified flags are declared just before the values they govern,
    /// but as they are XmlIgnore'd they do not change the output order; reference-typed sections
    /// left null are omitted, so which optional parts appear depends only on which are assigned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="EPS", IsNullable=false)]
    public class EmployerPaymentSummary {
        public EPSEmpRefs EmpRefs { get; set; }
        
        /// <summary>
        /// Governs NoPaymentForPeriod; unless this is true the flag is not written, even if
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoPaymentForPeriodSpecified { get; set; }
        public EPS_YesType NoPaymentForPeriod { get; set; }
        public EPSNoPaymentDates NoPaymentDates { get; set; }
        public EPSPeriodOfInactivity PeriodOfInactivity { get; set; }
        
        /// <summary>
        /// Governs EmpAllceInd the same way: a false flag omits the element whatever its value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpAllceIndSpecified { get; set; }
        public EPS_YesNoType EmpAllceInd { get; set; }
        public DeMinimisStateAid DeMinimisStateAid { get; set; }
        public EPSRecoverableAmountsYTD RecoverableAmountsYTD { get; set; }
        public EPSApprenticeshipLevy ApprenticeshipLevy { get; set; }
        public EPSAccount Account { get; set; }
        public string RelatedTaxYear { get; set; }
        public EPSFinalSubmission FinalSubmission { get; set; }
        public EPSQuestionsAndDeclarations QuestionsAndDeclarations { get; set; }
    }
    
    /// <summary>
    /// Employer reference strings, each omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSEmpRefs {
        public string OfficeNo { get; set; }
        public string PayeRef { get; set; }
        public string AORef { get; set; }
    }
    
    /// <summary>
    /// When this object is present, both From and To are written as dates only; neither has a
    /// Specified flag to drop it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSNoPaymentDates {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime From { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime To { get; set; }
    }
    
    /// <summary>
    /// Same shape as EPSNoPaymentDates: both dates are always written once the object is assigned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSPeriodOfInactivity {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime From { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime To { get; set; }
    }
    
    /// <summary>
    /// Every member pairs with a Specified flag, so assigning a value alone is not enough:
    /// SSPRecovered = 120.50m with SSPRecoveredSpecified left false writes no SSPRecovered element,
    /// while setting the flag writes 120.50 as its text. On read, each flag is true only for
    /// elements that were present.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSRecoverableAmountsYTD {
        /// <summary>
        /// An int here, whereas EPSApprenticeshipLevy.TaxMonth is a string.
        /// </summary>
        public int TaxMonth { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxMonthSpecified { get; set; }
        public decimal SSPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSPRecoveredSpecified { get; set; }
        public decimal SMPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMPRecoveredSpecified { get; set; }
        public decimal OSPPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OSPPRecoveredSpecified { get; set; }
        public decimal SPPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SPPRecoveredSpecified { get; set; }
        public decimal SAPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAPRecoveredSpecified { get; set; }
        public decimal ASPPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASPPRecoveredSpecified { get; set; }
        public decimal ShPPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShPPRecoveredSpecified { get; set; }
        public decimal SPBPRecovered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SPBPRecoveredSpecified { get; set; }
        public decimal NICCompensationOnSMP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnSMPSpecified { get; set; }
        public decimal NICCompensationOnOSPP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnOSPPSpecified { get; set; }
        public decimal NICCompensationOnSPP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnSPPSpecified { get; set; }
        public decimal NICCompensationOnSAP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnSAPSpecified { get; set; }
        public decimal NICCompensationOnASPP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnASPPSpecified { get; set; }
        public decimal NICCompensationOnShPP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnShPPSpecified { get; set; }
        public decimal NICCompensationOnSPBP { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICCompensationOnSPBPSpecified { get; set; }
        public decimal CISDeductionsSuffered { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CISDeductionsSufferedSpecified { get; set; }
        public decimal NICsHoliday { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICsHolidaySpecified { get; set; }
    }
    
    /// <summary>
    /// All three members are optional through Specified flags; DateSchemeCeased is written as a
    /// date only, without time.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSFinalSubmission {
        public EPS_YesType BecauseSchemeCeased { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BecauseSchemeCeasedSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateSchemeCeased { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSchemeCeasedSpecified { get; set; }
        public EPS_YesType ForYear { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForYearSpecified { get; set; }
    }
    
    /// <summary>
    /// None of the six answers has a Specified flag, so all are always written, in declaration
    /// order, each carrying the enum's zero value when never assigned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSQuestionsAndDeclarations {
        public EPS_YesNoType FreeOfTaxPaymentsMadeToEmployee { get; set; }
        public EPS_YesNoType ExpensesVouchersOrBenefitsFromOthers { get; set; }
        public EPS_YesNoType PersonEmployedOutsideUKWorkedFor30DaysOrMore { get; set; }
        public EPS_YesNoType PayToSomeoneElse { get; set; }
        public EPS_YesNoType P11DFormsDue { get; set; }
        public EPS_YesNoType ServiceCompany { get; set; }
    }
    
    /// <summary>
    /// Bank details held as strings; any left null are omitted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSAccount {
        public string AccountHoldersName { get; set; }
        public string AccountNo { get; set; }
        public string SortCode { get; set; }
        public string BuildingSocRef { get; set; }
    }
    
    /// <summary>
    /// LevyDueYTD and AnnualAllce are decimals with no Specified flags, so whenever this object is
    /// non-null both are written, as 0 if unset; TaxMonth is a string and is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EPS")]
    public class EPSApprenticeshipLevy {
        public decimal LevyDueYTD { get; set; }
        public string TaxMonth { get; set; }
        public decimal AnnualAllce { get; set; }
    }
}
