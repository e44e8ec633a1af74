/*
 * Maps the amended P35 return and its part-totals records to XML through XmlSerializer, with every
 * type in namespace P35P14. Three classes carry XmlRoot and can be read or written as whole
 * documents: P35Amended, PartTotals and PartTotalsAmended. Container classes hold one
 * auto-property per child element. The leaf amount classes are empty and take all their content
 * from a monetary base class. No class holds logic, so every rule the output keeps comes from the
 * serialization attributes, the Specified-flag convention and the choice of base class.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace P35P14 {
    
    
    /// <summary>
    /// Empty leaf class whose element content comes from IRnonNegativeMonetaryStructure.
    /// AnonymousType=true marks it as an anonymous schema type, so the class name does not appear
    /// as a type name in the XML. The leaf classes that follow share this pattern and differ only
    /// in which base they derive from.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSPPcompensation : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICOSPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICOSPPcompensation : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICASPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICASPPcompensation : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSAP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSAPcompensation : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICHoliday : IRnonNegativeMonetaryStructure {
    }
    
    /// <summary>
    /// Each non-null property becomes a child element named after the property. A null property is
    /// left out of the output, not written as an empty element, because none is marked IsNullable.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryPAYE {
        
        public P35SummaryPAYEP14Tax P14Tax {
            get;
            set;
        }
        
        public P35SummaryPAYETaxAdvance TaxAdvance {
            get;
            set;
        }
        
        public P35SummaryPAYESubcontractorTax SubcontractorTax {
            get;
            set;
        }
        
        public P35SummaryPAYETotalTax TotalTax {
            get;
            set;
        }
    }
    
    /// <summary>
    /// P14Tax and TotalTax derive from IRmonetaryStructure, while TaxAdvance and SubcontractorTax
    /// derive from IRnonNegativeMonetaryStructure. The base class is the only thing that tells
    /// these empty classes apart, so change it only together with the element it maps.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryPAYEP14Tax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryPAYETaxAdvance : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryPAYESubcontractorTax : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryPAYETotalTax : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Holds sixteen amount properties. Beside the twelve that P35AmendedSummaryCombinedAmounts
    /// also has, it carries TaxCreditFunding, TaxCredit, NetTaxCredits and NetDeductions.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmounts {
        
        public P35SummaryCombinedAmountsTotalTaxAndNIC TotalTaxAndNIC {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsStudentLoan StudentLoan {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTotalNICsTaxAndStudentLoan TotalNICsTaxAndStudentLoan {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsNetStatutoryPaymentsRecovered NetStatutoryPaymentsRecovered {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTaxCreditFunding TaxCreditFunding {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTaxCredit TaxCredit {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsNetTaxCredits NetTaxCredits {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsNetDeductions NetDeductions {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsCombinedLessStatutoryRecovered CombinedLessStatutoryRecovered {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsSubcontractorTax SubcontractorTax {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTotalPayable TotalPayable {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTotalPaid TotalPaid {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsIncentivePayment IncentivePayment {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTotalRemainingToPay TotalRemainingToPay {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsCISdeductions CISdeductions {
            get;
            set;
        }
        
        public P35SummaryCombinedAmountsTotalAfterCISdeductions TotalAfterCISdeductions {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTotalTaxAndNIC : IRmonetaryStructure {
    }
    
    /// <summary>
    /// StudentLoan is the only amount in this group on a whole-units base. Its amended counterpart
    /// uses IRwholeUnitsMonetaryStructure, which drops nonNegative from the base name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsStudentLoan : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTotalNICsTaxAndStudentLoan : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsNetStatutoryPaymentsRecovered : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTaxCreditFunding : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTaxCredit : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsNetTaxCredits : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsNetDeductions : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsCombinedLessStatutoryRecovered : IRmonetaryStructure {
    }
    
    /// <summary>
    /// SubcontractorTax, TotalPaid, IncentivePayment and CISdeductions here derive from
    /// IRnonNegativeMonetaryStructure. Their P35AmendedSummaryCombinedAmounts counterparts all
    /// derive from IRmonetaryStructure instead.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsSubcontractorTax : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTotalPayable : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTotalPaid : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsIncentivePayment : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTotalRemainingToPay : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsCISdeductions : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryCombinedAmountsTotalAfterCISdeductions : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Both properties are plain strings that this class does not check for length or format.
    /// Whatever is assigned is written verbatim as element text, and a null omits the element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedEmployerDetails {
        
        public string EmployerName {
            get;
            set;
        }
        
        public string ECON {
            get;
            set;
        }
    }
    
    /// <summary>
    /// The first three answers are YesNoType properties serialized as simple child elements. The
    /// last three wrap the answer in a class so that it can also carry an IsIncluded attribute next
    /// to its text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedCheckList {
        
        public YesNoType CompletedEndOfYearSummary {
            get;
            set;
        }
        
        public YesNoType FreeOfTaxPayments {
            get;
            set;
        }
        
        public YesNoType ExpensesOrBenefits {
            get;
            set;
        }
        
        /// <summary>
        /// A null wrapper omits the whole EmployeesOutOfUK element. A non-null wrapper always
        /// writes its Value as text, and writes the attribute only when its Specified flag allows.
        /// </summary>
        public P35AmendedCheckListEmployeesOutOfUK EmployeesOutOfUK {
            get;
            set;
        }
        
        public P35AmendedCheckListEmployeesPayToThirdParty EmployeesPayToThirdParty {
            get;
            set;
        }
        
        public P35AmendedCheckListServicePayments ServicePayments {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Serializes as one element whose text is Value and which may carry an IsIncluded attribute.
    /// It has no child elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedCheckListEmployeesOutOfUK {
        
        /// <summary>
        /// Written as an XML attribute, but only when IsIncludedSpecified is true. XmlSerializer
        /// pairs the two properties through the Specified name suffix.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public YesNoType IsIncluded {
            get;
            set;
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. It defaults to false, so assigning
        /// IsIncluded alone writes no attribute; set both. On reading, the serializer sets it to
        /// true only when the attribute was present, so check it before trusting IsIncluded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncludedSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// XmlText makes Value the element's character content. It has no Specified partner, so it
        /// is written whenever the wrapper object exists, even if it was never assigned.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public YesNoType Value {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Same shape and the same Specified rule as P35AmendedCheckListEmployeesOutOfUK. The three
    /// wrappers are separate types, so an edit to one does not carry over to the others.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedCheckListEmployeesPayToThirdParty {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public YesNoType IsIncluded {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncludedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public YesNoType Value {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedCheckListServicePayments {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public YesNoType IsIncluded {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncludedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public YesNoType Value {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Each non-null declaration property becomes a child element named after the property. Any of
    /// them left null is simply absent from the output.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedDeclarations {
        
        public P35AmendedDeclarationsP14Declaration P14Declaration {
            get;
            set;
        }
        
        public P35AmendedDeclarationsP38Adeclaration P38Adeclaration {
            get;
            set;
        }
        
        public P35AmendedDeclarationsP11Ddeclaration P11Ddeclaration {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Groups the amended figures into the NIC, PAYE and CombinedAmounts sections. Each section is
    /// omitted as a whole when its property is null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummary {
        
        public P35AmendedSummaryNIC NIC {
            get;
            set;
        }
        
        public P35AmendedSummaryPAYE PAYE {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmounts CombinedAmounts {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Every amount in the amended NIC section derives from IRmonetaryStructure. The P35Summary NIC
    /// leaves derive from IRnonNegativeMonetaryStructure, so items such as SPP sit on different
    /// bases in the two shapes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNIC {
        
        public P35AmendedSummaryNICTotalNIC TotalNIC {
            get;
            set;
        }
        
        /// <summary>
        /// A single element that carries the funding figure for SSP, SMP, SPP and SAP together, as
        /// the property name shows. It is separate from the per-item amounts that follow.
        /// </summary>
        public P35AmendedSummaryNICSSPSMPSPPandSAPfunding SSPSMPSPPandSAPfunding {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSSP SSP {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSMP SMP {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSMPcompensation SMPcompensation {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSPP SPP {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSPPcompensation SPPcompensation {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSAP SAP {
            get;
            set;
        }
        
        public P35AmendedSummaryNICSAPcompensation SAPcompensation {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICTotalNIC : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSSPSMPSPPandSAPfunding : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSSP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSMP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSMPcompensation : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSPP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSPPcompensation : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSAP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryNICSAPcompensation : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Has three PAYE amounts, without the SubcontractorTax that P35SummaryPAYE has. In the amended
    /// shape, SubcontractorTax appears only under CombinedAmounts.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryPAYE {
        
        public P35AmendedSummaryPAYEP14Tax P14Tax {
            get;
            set;
        }
        
        public P35AmendedSummaryPAYETaxAdvance TaxAdvance {
            get;
            set;
        }
        
        public P35AmendedSummaryPAYETotalTax TotalTax {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryPAYEP14Tax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryPAYETaxAdvance : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryPAYETotalTax : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Holds twelve amounts: the sixteen of P35SummaryCombinedAmounts minus TaxCreditFunding,
    /// TaxCredit, NetTaxCredits and NetDeductions. Every one except StudentLoan derives from
    /// IRmonetaryStructure.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmounts {
        
        public P35AmendedSummaryCombinedAmountsTotalTaxAndNIC TotalTaxAndNIC {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsStudentLoan StudentLoan {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsTotalNICsTaxAndStudentLoan TotalNICsTaxAndStudentLoan {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsNetStatutoryPaymentsRecovered NetStatutoryPaymentsRecovered {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsCombinedLessStatutoryRecovered CombinedLessStatutoryRecovered {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsSubcontractorTax SubcontractorTax {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsTotalPayable TotalPayable {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsTotalPaid TotalPaid {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsIncentivePayment IncentivePayment {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsTotalRemainingToPay TotalRemainingToPay {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsCISdeductions CISdeductions {
            get;
            set;
        }
        
        public P35AmendedSummaryCombinedAmountsTotalAfterCISdeductions TotalAfterCISdeductions {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsTotalTaxAndNIC : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Whole-units base without the nonNegative prefix that the P35Summary StudentLoan and
    /// PartTotals student-loan types use.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsStudentLoan : IRwholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsTotalNICsTaxAndStudentLoan : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsNetStatutoryPaymentsRecovered : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsCombinedLessStatutoryRecovered : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsSubcontractorTax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsTotalPayable : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsTotalPaid : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsIncentivePayment : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsTotalRemainingToPay : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsCISdeductions : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35AmendedSummaryCombinedAmountsTotalAfterCISdeductions : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Document root. XmlRoot names the element P35Amended in namespace P35P14, so new
    /// XmlSerializer(typeof(P35Amended)) reads and writes it directly. IsNullable=false means the
    /// root is never emitted with xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("P35Amended", Namespace="P35P14", IsNullable=false)]
    public class P35Amended {
        
        /// <summary>
        /// DataType date writes only the calendar part, in yyyy-MM-dd form. A value that includes a
        /// time of day comes back from a round trip as midnight of the same day.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CessationDate {
            get;
            set;
        }
        
        /// <summary>
        /// DateTime cannot be null, so this flag alone decides whether CessationDate is written.
        /// Left at its default of false, any assigned date is silently dropped on output. On input,
        /// it becomes true only when the element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CessationDateSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// The four sections below are reference types and are omitted when null. An instance built
        /// with only some of them set yields a document containing only those elements.
        /// </summary>
        public P35AmendedEmployerDetails EmployerDetails {
            get;
            set;
        }
        
        public P35AmendedCheckList CheckList {
            get;
            set;
        }
        
        public P35AmendedDeclarations Declarations {
            get;
            set;
        }
        
        public P35AmendedSummary Summary {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A separate document root with its own XmlRoot, so it serializes independently of P35Amended.
    /// No property here links the two.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("PartTotals", Namespace="P35P14", IsNullable=false)]
    public class PartTotals {
        
        /// <summary>
        /// xs:integer has no upper bound, so the count is held as a string rather than an int or
        /// long. Callers convert it themselves; for example, a count of 250 is assigned as "250"
        /// through ToString().
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P14Count {
            get;
            set;
        }
        
        /// <summary>
        /// TotalContributions and TotalTax derive from IRmonetaryStructure. The statutory-payment
        /// totals after them derive from IRnonNegativeMonetaryStructure, and the student-loan total
        /// uses a non-negative whole-units base.
        /// </summary>
        public PartTotalsTotalContributions TotalContributions {
            get;
            set;
        }
        
        public PartTotalsTotalTax TotalTax {
            get;
            set;
        }
        
        public PartTotalsTotalSSP TotalSSP {
            get;
            set;
        }
        
        public PartTotalsTotalSMP TotalSMP {
            get;
            set;
        }
        
        public PartTotalsTotalSPP TotalSPP {
            get;
            set;
        }
        
        public PartTotalsTotalOSPP TotalOSPP {
            get;
            set;
        }
        
        public PartTotalsTotalASPP TotalASPP {
            get;
            set;
        }
        
        public PartTotalsTotalSAP TotalSAP {
            get;
            set;
        }
        
        public PartTotalsTotalStudentLoanDeductions TotalStudentLoanDeductions {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalContributions : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalTax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalSSP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalSMP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalSPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalOSPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalASPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalSAP : IRnonNegativeMonetaryStructure {
    }
    
    /// <summary>
    /// Uses a non-negative whole-units base. The PartTotalsAmended counterpart keeps whole units
    /// but drops nonNegative from its base.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsTotalStudentLoanDeductions : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    /// <summary>
    /// Amended part totals with eight properties against the ten of PartTotals. There is no
    /// TotalOSPP or TotalASPP, and no amount derives from a nonNegative base.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("PartTotalsAmended", Namespace="P35P14", IsNullable=false)]
    public class PartTotalsAmended {
        
        /// <summary>
        /// Same string-for-xs:integer mapping as PartTotals.P14Count. A null value omits the
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P14Count {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalContributions TotalContributions {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalTax TotalTax {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalSSP TotalSSP {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalSMP TotalSMP {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalSPP TotalSPP {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalSAP TotalSAP {
            get;
            set;
        }
        
        public PartTotalsAmendedTotalStudentLoanDeductions TotalStudentLoanDeductions {
            get;
            set;
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalContributions : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalTax : IRmonetaryStructure {
    }
    
    /// <summary>
    /// TotalSSP through TotalSAP here derive from IRmonetaryStructure, whereas their PartTotals
    /// counterparts use IRnonNegativeMonetaryStructure.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalSSP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalSMP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalSPP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalSAP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class PartTotalsAmendedTotalStudentLoanDeductions : IRwholeUnitsMonetaryStructure {
    }
}
