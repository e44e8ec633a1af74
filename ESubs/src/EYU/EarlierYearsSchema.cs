/*
 * Maps the employment part of an earlier-year update to and from XML through
 * System.Xml.Serialization, with one plain class per element. The employment record holds a
 * starter block, a payment block and repeated NI letter rows. The starter and payment blocks nest
 * further classes for secondment, occupational pension, tax code, flexible drawdown and trivial
 * commutation payments. Most value-typed members are paired with a Specified flag marked
 * XmlIgnore. The serializer writes such a member only while its flag is true, and sets the flag
 * when it reads the element, so callers must set a value and its flag together. Every property
 * simply reads or writes its backing field.
 */
namespace EYU {
    using System.Xml.Serialization;

    /// <summary>
    /// Anonymous type in the EYU namespace, so it has no named schema type of its own and is only
    /// reached as a child of its parent element. Its properties serialize as child elements in the
    /// order they are declared, so moving a property also moves its element in the output.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmployment {
        
        /// <summary>
        /// Reference-typed members such as this one need no Specified flag, because the serializer
        /// skips them when they are null. A null starter leaves the Starter element out entirely.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentStarter starterField;
        
        /// <summary>
        /// A null PayId writes no element at all, while an empty string still writes an empty PayId
        /// element, so null and empty give different XML.
        /// </summary>
        private string payIdField;
        
        /// <summary>
        /// Only written while PaymentToANonIndividualSpecified is true; assigning this value alone
        /// changes nothing in the output.
        /// </summary>
        private EarlierYearUpdate_YesType paymentToANonIndividualField;
        
        private bool paymentToANonIndividualFieldSpecified;
        
        private System.DateTime leavingDateField;
        
        private bool leavingDateFieldSpecified;
        
        private EarlierYearUpdateEmployeeEmploymentPayment paymentField;
        
        private EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] nIlettersAndValuesField;

        public EarlierYearUpdateEmployeeEmploymentStarter Starter {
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

        public EarlierYearUpdate_YesType PaymentToANonIndividual {
            get {
                return this.paymentToANonIndividualField;
            }
            set {
                this.paymentToANonIndividualField = value;
            }
        }

        /// <summary>
        /// If this flag is left false, PaymentToANonIndividual is ignored when writing, even if it
        /// was assigned. After reading a document without the element, the flag stays false and the
        /// value keeps the enum's default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentToANonIndividualSpecified {
            get {
                return this.paymentToANonIndividualFieldSpecified;
            }
            set {
                this.paymentToANonIndividualFieldSpecified = value;
            }
        }

        /// <summary>
        /// DataType date writes only the yyyy-MM-dd part of the DateTime, so any time of day is
        /// dropped and comes back as midnight when read.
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
        /// Set this true only when LeavingDate holds a real value. While it is false no LeavingDate
        /// element is written, and after reading such a document LeavingDate stays
        /// DateTime.MinValue.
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

        /// <summary>
        /// A null Payment omits the whole payment block, including the tax code and every amount
        /// below it.
        /// </summary>
        public EarlierYearUpdateEmployeeEmploymentPayment Payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }

        /// <summary>
        /// Without XmlArray, each array entry becomes its own NIlettersAndValues element directly
        /// under the employment, with no wrapper element around them. A null array and an empty
        /// array both write no rows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NIlettersAndValues")]
        public EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] NIlettersAndValues {
            get {
                return this.nIlettersAndValuesField;
            }
            set {
                this.nIlettersAndValuesField = value;
            }
        }
    }

    /// <summary>
    /// Starter details whose date, declaration and loan markers are each optional through their own
    /// flag. Seconded and OccPension are left out whenever they are null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentStarter {
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private EarlierYearUpdateEmployeeEmploymentStarterStartDec startDecField;
        
        private bool startDecFieldSpecified;
        
        private EarlierYearUpdate_YesType studentLoanField;
        
        private bool studentLoanFieldSpecified;
        
        private EarlierYearUpdateEmployeeEmploymentStarterSeconded secondedField;
        
        private EarlierYearUpdateEmployeeEmploymentStarterOccPension occPensionField;
        
        private EarlierYearUpdate_YesType postgradLoanField;
        
        private bool postgradLoanFieldSpecified;

        /// <summary>
        /// Written as a date only, like LeavingDate. Its default of DateTime.MinValue is never sent
        /// unless StartDateSpecified is set.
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
        /// Must be true for StartDate to appear. Reading a starter without a StartDate element
        /// leaves this false, which separates a missing date from a real one.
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

        /// <summary>
        /// Enum value whose members are defined elsewhere. It is written only when
        /// StartDecSpecified is true, so the enum's default member is not sent by accident.
        /// </summary>
        public EarlierYearUpdateEmployeeEmploymentStarterStartDec StartDec {
            get {
                return this.startDecField;
            }
            set {
                this.startDecField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDecSpecified {
            get {
                return this.startDecFieldSpecified;
            }
            set {
                this.startDecFieldSpecified = value;
            }
        }

        /// <summary>
        /// StudentLoan and PostgradLoan below use the same yes-only type and the same flag pattern.
        /// Each is written independently, so either one, both or neither may appear.
        /// </summary>
        public EarlierYearUpdate_YesType StudentLoan {
            get {
                return this.studentLoanField;
            }
            set {
                this.studentLoanField = value;
            }
        }

        /// <summary>
        /// False leaves StudentLoan out. Setting the enum value without this flag has no effect on
        /// the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudentLoanSpecified {
            get {
                return this.studentLoanFieldSpecified;
            }
            set {
                this.studentLoanFieldSpecified = value;
            }
        }

        /// <summary>
        /// Null omits the Seconded element, so the choice element, EEACitizen and EPM6 inside it
        /// are all left out with it.
        /// </summary>
        public EarlierYearUpdateEmployeeEmploymentStarterSeconded Seconded {
            get {
                return this.secondedField;
            }
            set {
                this.secondedField = value;
            }
        }

        /// <summary>
        /// Null omits the OccPension element. When it is present, its Amount is always written even
        /// if never set, because Amount has no flag.
        /// </summary>
        public EarlierYearUpdateEmployeeEmploymentStarterOccPension OccPension {
            get {
                return this.occPensionField;
            }
            set {
                this.occPensionField = value;
            }
        }

        public EarlierYearUpdate_YesType PostgradLoan {
            get {
                return this.postgradLoanField;
            }
            set {
                this.postgradLoanField = value;
            }
        }

        /// <summary>
        /// Controls PostgradLoan exactly as StudentLoanSpecified controls StudentLoan.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostgradLoanSpecified {
            get {
                return this.postgradLoanFieldSpecified;
            }
            set {
                this.postgradLoanFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// The first three members here form a choice: a single Item value is written under whichever
    /// of three element names ItemElementName selects. EEACitizen and EPM6 are separate optional
    /// elements that follow it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentStarterSeconded {
        
        private EarlierYearUpdate_YesType itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private bool itemFieldSpecified;
        
        private EarlierYearUpdate_YesType eEACitizenField;
        
        private bool eEACitizenFieldSpecified;
        
        private EarlierYearUpdate_YesType ePM6Field;
        
        private bool ePM6FieldSpecified;

        /// <summary>
        /// All three element names map to the same type, so the serializer cannot choose the name
        /// from the value alone; XmlChoiceIdentifier makes it read ItemElementName instead. For
        /// example, with ItemSpecified true and ItemElementName naming Stay183DaysOrMore, one
        /// Stay183DaysOrMore element holding Item is written. With ItemSpecified false, none of the
        /// three names is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InOutUK", typeof(EarlierYearUpdate_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("Stay183DaysOrMore", typeof(EarlierYearUpdate_YesType))]
        [System.Xml.Serialization.XmlElementAttribute("StayLessThan183Days", typeof(EarlierYearUpdate_YesType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public EarlierYearUpdate_YesType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <summary>
        /// Must name the intended element before writing, because Item alone cannot decide it. When
        /// reading, the serializer sets it to record which of the three names was actually found.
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

        /// <summary>
        /// Controls the whole choice group: when it is false, neither Item nor any of the three
        /// element names appears, whatever ItemElementName holds.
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

        public EarlierYearUpdate_YesType EEACitizen {
            get {
                return this.eEACitizenField;
            }
            set {
                this.eEACitizenField = value;
            }
        }

        /// <summary>
        /// Controls EEACitizen only; it does not depend on ItemSpecified or on the choice made
        /// above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EEACitizenSpecified {
            get {
                return this.eEACitizenFieldSpecified;
            }
            set {
                this.eEACitizenFieldSpecified = value;
            }
        }

        public EarlierYearUpdate_YesType EPM6 {
            get {
                return this.ePM6Field;
            }
            set {
                this.ePM6Field = value;
            }
        }

        /// <summary>
        /// Same flag rule for EPM6: when it is false the element is omitted, and when it is read
        /// back absent EPM6 keeps its default.
        /// </summary>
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
    /// Bereaved is optional through its flag. Amount has no flag, so every written OccPension
    /// element carries an Amount, as 0 if it was never set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentStarterOccPension {
        
        private EarlierYearUpdate_YesType bereavedField;
        
        private bool bereavedFieldSpecified;
        
        private decimal amountField;

        public EarlierYearUpdate_YesType Bereaved {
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

        /// <summary>
        /// Plain decimal with no Specified partner, so a zero amount cannot be told apart from one
        /// that was never assigned.
        /// </summary>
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
    /// Payment figures for the employment. Every decimal member here has its own Specified flag, so
    /// zero and absent are different states. TaxCode and FlexibleDrawdown are left out when null,
    /// and TrivialCommutationPayment repeats once per array entry.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentPayment {
        
        /// <summary>
        /// Null omits the TaxCode element. When it is present, its attributes and text are governed
        /// by the TaxCode class below.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTaxCode taxCodeField;
        
        private decimal taxablePayField;
        
        private bool taxablePayFieldSpecified;
        
        private decimal benefitsTaxedViaPayrollField;
        
        private bool benefitsTaxedViaPayrollFieldSpecified;
        
        private decimal empeePenContribnsPaidField;
        
        private bool empeePenContribnsPaidFieldSpecified;
        
        private decimal empeePenContribnsNotPaidField;
        
        private bool empeePenContribnsNotPaidFieldSpecified;
        
        private decimal studentLoanRecoveredField;
        
        private bool studentLoanRecoveredFieldSpecified;
        
        private decimal postgradLoanRecoveredField;
        
        private bool postgradLoanRecoveredFieldSpecified;
        
        private decimal taxField;
        
        private bool taxFieldSpecified;
        
        private decimal sSPField;
        
        private bool sSPFieldSpecified;
        
        private decimal sMPField;
        
        private bool sMPFieldSpecified;
        
        private decimal oSPPField;
        
        private bool oSPPFieldSpecified;
        
        private decimal sPPField;
        
        private bool sPPFieldSpecified;
        
        private decimal sAPField;
        
        private bool sAPFieldSpecified;
        
        private decimal aSPPField;
        
        private bool aSPPFieldSpecified;
        
        private decimal shPPField;
        
        private bool shPPFieldSpecified;
        
        private EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment[] trivialCommutationPaymentField;
        
        private EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown flexibleDrawdownField;
        
        private decimal dRincomeField;
        
        private bool dRincomeFieldSpecified;

        public EarlierYearUpdateEmployeeEmploymentPaymentTaxCode TaxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }

        /// <summary>
        /// Worked case: with TaxablePay set to 1500 and TaxablePaySpecified false, no TaxablePay
        /// element is written. Setting the flag to true writes a TaxablePay element whose text is
        /// 1500.
        /// </summary>
        public decimal TaxablePay {
            get {
                return this.taxablePayField;
            }
            set {
                this.taxablePayField = value;
            }
        }

        /// <summary>
        /// Reading a payment without a TaxablePay element leaves this false and TaxablePay at 0.
        /// Check the flag before treating 0 as a reported figure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxablePaySpecified {
            get {
                return this.taxablePayFieldSpecified;
            }
            set {
                this.taxablePayFieldSpecified = value;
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
        /// The paid and not-paid pension contribution amounts each have their own flag, so either
        /// can be sent without the other.
        /// </summary>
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

        public decimal StudentLoanRecovered {
            get {
                return this.studentLoanRecoveredField;
            }
            set {
                this.studentLoanRecoveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StudentLoanRecoveredSpecified {
            get {
                return this.studentLoanRecoveredFieldSpecified;
            }
            set {
                this.studentLoanRecoveredFieldSpecified = value;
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
        /// Tax is optional like the other amounts. A value of 0 is still written when TaxSpecified
        /// is true, so setting the flag is what reports a nil tax figure.
        /// </summary>
        public decimal Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }

        /// <summary>
        /// False drops Tax from the output regardless of its value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxSpecified {
            get {
                return this.taxFieldSpecified;
            }
            set {
                this.taxFieldSpecified = value;
            }
        }

        /// <summary>
        /// SSP through ShPP follow the same rule: each decimal is written only while its matching
        /// Specified flag is true, and each flag is cleared or set on its own.
        /// </summary>
        public decimal SSP {
            get {
                return this.sSPField;
            }
            set {
                this.sSPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSPSpecified {
            get {
                return this.sSPFieldSpecified;
            }
            set {
                this.sSPFieldSpecified = value;
            }
        }

        public decimal SMP {
            get {
                return this.sMPField;
            }
            set {
                this.sMPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMPSpecified {
            get {
                return this.sMPFieldSpecified;
            }
            set {
                this.sMPFieldSpecified = value;
            }
        }

        public decimal OSPP {
            get {
                return this.oSPPField;
            }
            set {
                this.oSPPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OSPPSpecified {
            get {
                return this.oSPPFieldSpecified;
            }
            set {
                this.oSPPFieldSpecified = value;
            }
        }

        public decimal SPP {
            get {
                return this.sPPField;
            }
            set {
                this.sPPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SPPSpecified {
            get {
                return this.sPPFieldSpecified;
            }
            set {
                this.sPPFieldSpecified = value;
            }
        }

        public decimal SAP {
            get {
                return this.sAPField;
            }
            set {
                this.sAPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAPSpecified {
            get {
                return this.sAPFieldSpecified;
            }
            set {
                this.sAPFieldSpecified = value;
            }
        }

        public decimal ASPP {
            get {
                return this.aSPPField;
            }
            set {
                this.aSPPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASPPSpecified {
            get {
                return this.aSPPFieldSpecified;
            }
            set {
                this.aSPPFieldSpecified = value;
            }
        }

        public decimal ShPP {
            get {
                return this.shPPField;
            }
            set {
                this.shPPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShPPSpecified {
            get {
                return this.shPPFieldSpecified;
            }
            set {
                this.shPPFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written as repeated TrivialCommutationPayment elements directly inside Payment, one per
        /// array entry with no wrapper element. A null or empty array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TrivialCommutationPayment")]
        public EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment[] TrivialCommutationPayment {
            get {
                return this.trivialCommutationPaymentField;
            }
            set {
                this.trivialCommutationPaymentField = value;
            }
        }

        /// <summary>
        /// Null omits the FlexibleDrawdown element, so its three markers and two amounts are not
        /// written either.
        /// </summary>
        public EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown FlexibleDrawdown {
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

        /// <summary>
        /// Controls DRincome in the same way the other amount flags control their values.
        /// </summary>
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
    /// Flexible drawdown markers and amounts, each written only when its paired Specified flag is
    /// true. The class has no member that is written unconditionally, so an instance with every
    /// flag false produces an empty FlexibleDrawdown element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown {
        
        private EarlierYearUpdate_YesType flexiblyAccessingPensionRightsField;
        
        private bool flexiblyAccessingPensionRightsFieldSpecified;
        
        private EarlierYearUpdate_YesType pensionDeathBenefitField;
        
        private bool pensionDeathBenefitFieldSpecified;
        
        private EarlierYearUpdate_YesType seriousIllHealthLumpSumField;
        
        private bool seriousIllHealthLumpSumFieldSpecified;
        
        private decimal taxablePaymentField;
        
        private bool taxablePaymentFieldSpecified;
        
        private decimal nontaxablePaymentField;
        
        private bool nontaxablePaymentFieldSpecified;

        /// <summary>
        /// The first three members use the yes-only type, so each marker is either written with
        /// that value or left out through its flag.
        /// </summary>
        public EarlierYearUpdate_YesType FlexiblyAccessingPensionRights {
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

        public EarlierYearUpdate_YesType PensionDeathBenefit {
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

        public EarlierYearUpdate_YesType SeriousIllHealthLumpSum {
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

        /// <summary>
        /// Taxable and non-taxable payments are flagged separately, so a non-taxable amount can be
        /// sent on its own.
        /// </summary>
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
    /// Serialized as a single element whose type attribute carries the enum value and whose
    /// character content is the amount.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment {
        
        private EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType typeField;
        
        private decimal valueField;

        /// <summary>
        /// The lowercase property name becomes the XML attribute name as it stands, so renaming
        /// this property renames the attribute unless an explicit name is added to XmlAttribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <summary>
        /// XmlText makes the amount the element's text rather than a child element. Value has no
        /// flag, so it is always written, as 0 if it was never set.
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
    /// Tax code carried as element text, with an optional BasisNonCumulative attribute and an
    /// optional TaxRegime attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentPaymentTaxCode {
        
        private EarlierYearUpdate_YesType basisNonCumulativeField;
        
        private bool basisNonCumulativeFieldSpecified;
        
        private string taxRegimeField;
        
        private string valueField;

        /// <summary>
        /// Written as an attribute on TaxCode, and only when BasisNonCumulativeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdate_YesType BasisNonCumulative {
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
        /// A null TaxRegime leaves the attribute off. The string is written as given, with no check
        /// against an allowed set of values.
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
        /// The code itself, as the element's text content. If it is null, the TaxCode element is
        /// still written but with no text, carrying whatever attributes are set.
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
    /// One NI letter row. AtLEL, LELtoPT, TotalEmpNIC and EmpeeContribns have no flag and always
    /// appear, as 0 by default. GrossEarningsForNICs, PTtoUAP, UAPtoUEL, PTtoUEL and NICRefund
    /// appear only when their flags are set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmploymentNIlettersAndValues {
        
        /// <summary>
        /// Enum without a Specified flag, so it is always written, and an unset row sends the
        /// enum's default member.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter nIletterField;
        
        /// <summary>
        /// Omitted when null. It is sent as plain text with no length or format check here.
        /// </summary>
        private string sCONField;
        
        private decimal grossEarningsForNICsField;
        
        private bool grossEarningsForNICsFieldSpecified;
        
        private decimal atLELField;
        
        private decimal lELtoPTField;
        
        private decimal pTtoUAPField;
        
        private bool pTtoUAPFieldSpecified;
        
        private decimal uAPtoUELField;
        
        private bool uAPtoUELFieldSpecified;
        
        private decimal pTtoUELField;
        
        private bool pTtoUELFieldSpecified;
        
        private decimal totalEmpNICField;
        
        private decimal empeeContribnsField;
        
        private EarlierYearUpdate_YesNoType nICRefundField;
        
        private bool nICRefundFieldSpecified;

        public EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter NIletter {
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

        /// <summary>
        /// Optional: written only while GrossEarningsForNICsSpecified is true.
        /// </summary>
        public decimal GrossEarningsForNICs {
            get {
                return this.grossEarningsForNICsField;
            }
            set {
                this.grossEarningsForNICsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossEarningsForNICsSpecified {
            get {
                return this.grossEarningsForNICsFieldSpecified;
            }
            set {
                this.grossEarningsForNICsFieldSpecified = value;
            }
        }

        /// <summary>
        /// No flag, so this band amount is written on every row, as 0 when not set. The same holds
        /// for LELtoPT.
        /// </summary>
        public decimal AtLEL {
            get {
                return this.atLELField;
            }
            set {
                this.atLELField = value;
            }
        }

        public decimal LELtoPT {
            get {
                return this.lELtoPTField;
            }
            set {
                this.lELtoPTField = value;
            }
        }

        /// <summary>
        /// PTtoUAP, UAPtoUEL and PTtoUEL are each gated by their own Specified flag, so any
        /// combination of them can be sent.
        /// </summary>
        public decimal PTtoUAP {
            get {
                return this.pTtoUAPField;
            }
            set {
                this.pTtoUAPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PTtoUAPSpecified {
            get {
                return this.pTtoUAPFieldSpecified;
            }
            set {
                this.pTtoUAPFieldSpecified = value;
            }
        }

        public decimal UAPtoUEL {
            get {
                return this.uAPtoUELField;
            }
            set {
                this.uAPtoUELField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UAPtoUELSpecified {
            get {
                return this.uAPtoUELFieldSpecified;
            }
            set {
                this.uAPtoUELFieldSpecified = value;
            }
        }

        public decimal PTtoUEL {
            get {
                return this.pTtoUELField;
            }
            set {
                this.pTtoUELField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PTtoUELSpecified {
            get {
                return this.pTtoUELFieldSpecified;
            }
            set {
                this.pTtoUELFieldSpecified = value;
            }
        }

        /// <summary>
        /// Always written with the row, as 0 if it was never assigned.
        /// </summary>
        public decimal TotalEmpNIC {
            get {
                return this.totalEmpNICField;
            }
            set {
                this.totalEmpNICField = value;
            }
        }

        public decimal EmpeeContribns {
            get {
                return this.empeeContribnsField;
            }
            set {
                this.empeeContribnsField = value;
            }
        }

        /// <summary>
        /// Yes/no type rather than yes-only, so when NICRefundSpecified is true either answer can
        /// be sent. When the flag is false, the element is absent.
        /// </summary>
        public EarlierYearUpdate_YesNoType NICRefund {
            get {
                return this.nICRefundField;
            }
            set {
                this.nICRefundField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NICRefundSpecified {
            get {
                return this.nICRefundFieldSpecified;
            }
            set {
                this.nICRefundFieldSpecified = value;
            }
        }
    }
}
