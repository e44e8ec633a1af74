/*
 * Maps one employee's P14 end-of-year record, which appears as a P14 item in the envelope's return
 * or as its own root element. Personal details come first, then repeated NICs blocks, statutory
 * payment amounts, and a pay-and-tax block with PrevEmp and ThisEmp halves. Most amount types are
 * empty subclasses of shared monetary base types, and several are reused under more than one
 * element name. Optional dates and indicators use Specified flags, while reference-typed members
 * are left out when null.
 */
namespace P35P14
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("P14", Namespace="P35P14", IsNullable=false)]
    public class P14 {
        
        public NameStructure Name { get; set; }
        
        public InternationalAddressStructure Address { get; set; }
        
        /// <summary>
        /// Only the date part is written. The element appears only when DOBSpecified is true, and
        /// reading a DOB sets that flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DOB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOBSpecified { get; set; }
        
        /// <summary>
        /// Sex is written only when SexSpecified is true, so an unset Sex produces no element.
        /// </summary>
        public GenderType Sex { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexSpecified { get; set; }
        
        public string NINO { get; set; }
        
        public string WkNo { get; set; }
        
        /// <summary>
        /// Each entry becomes its own NICs element directly under P14, with no wrapper. A null or
        /// empty array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NICs")]
        public P14NICs[] NICs { get; set; }
        
        public P14SSP SSP { get; set; }
        
        /// <summary>
        /// SMP, SPP and SAP are separate empty subclasses of IRnonNegativeMonetaryStructure, so
        /// their content shape is the same.
        /// </summary>
        public P14SMP SMP { get; set; }
        
        public P14SPP SPP { get; set; }
        
        /// <summary>
        /// OSPP and ASPP reuse the SPP type. The element name comes from the property, so all three
        /// share one content shape under different names.
        /// </summary>
        public P14SPP OSPP { get; set; }
        
        public P14SPP ASPP { get; set; }
        
        public P14SAP SAP { get; set; }
        
        /// <summary>
        /// PayAndTax nests a PrevEmp block and a ThisEmp block, each left out when null.
        /// </summary>
        public P14PayAndTax PayAndTax { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICs {
        
        public P14NICsEarn Earn { get; set; }
        
        public P14NICsBoth Both { get; set; }
        
        public P14NICsEmp Emp { get; set; }
        
        public string SCON { get; set; }
        
        /// <summary>
        /// Tab is written as an attribute on the NICs element, not as a child.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tab { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEarn {
        
        public P14NICsEarnAtLEL AtLEL { get; set; }
        
        public P14NICsEarnLELtoET LELtoET { get; set; }
        
        /// <summary>
        /// LELtoPT reuses the LELtoET type, and PTtoUAP below reuses ETtoUAP; only the element
        /// names differ.
        /// </summary>
        public P14NICsEarnLELtoET LELtoPT { get; set; }
        
        public P14NICsEarnETtoUAP ETtoUAP { get; set; }
        
        public P14NICsEarnETtoUAP PTtoUAP { get; set; }
        
        public P14NICsEarnETtoUEL ETtoUEL { get; set; }
        
        public P14NICsEarnUAPtoUEL UAPtoUEL { get; set; }
    }
    
    /// <summary>
    /// Each of these band classes adds no members, so its content is exactly what
    /// IRnonNegativeWholeUnitsMonetaryStructure writes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEarnAtLEL : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEarnLELtoET : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEarnETtoUAP : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEarnETtoUEL : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEarnUAPtoUEL : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    /// <summary>
    /// Both derives from IRmonetaryStructure. Emp and the statutory payment amounts below derive
    /// from IRnonNegativeMonetaryStructure instead.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsBoth : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14NICsEmp : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14SSP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14SMP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14SPP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14SAP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTax {
        
        public P14PayAndTaxPrevEmp PrevEmp { get; set; }
        
        public P14PayAndTaxThisEmp ThisEmp { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxPrevEmp {
        
        public P14PayAndTaxPrevEmpTaxablePay TaxablePay { get; set; }
        
        public P14PayAndTaxPrevEmpTax Tax { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxPrevEmpTaxablePay : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxPrevEmpTax : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmp {
        
        public P14PayAndTaxThisEmpTaxablePay TaxablePay { get; set; }
        
        public P14PayAndTaxThisEmpTax Tax { get; set; }
        
        /// <summary>
        /// Start and EndDate are date-only elements, each written only when its Specified flag is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Start { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EndDate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified { get; set; }
        
        public P14PayAndTaxThisEmpStLoan StLoan { get; set; }
        
        /// <summary>
        /// TaxCredit, like StLoan, uses the whole-units base type rather than the one used for
        /// TaxablePay.
        /// </summary>
        public P14PayAndTaxThisEmpTaxCredit TaxCredit { get; set; }
        
        public P14PayAndTaxThisEmpCode Code { get; set; }
        
        /// <summary>
        /// Written only when Week53IndicatorSpecified is true.
        /// </summary>
        public P14PayAndTaxThisEmpWeek53Indicator Week53Indicator { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Week53IndicatorSpecified { get; set; }
        
        public P14PayAndTaxThisEmpWidOrph WidOrph { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmpTaxablePay : IRnonNegativeMonetaryStructure {
    }
    
    /// <summary>
    /// Tax derives from IRmonetaryStructure while TaxablePay derives from the non-negative base, so
    /// the two amounts differ in base type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmpTax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmpStLoan : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmpTaxCredit : IRnonNegativeWholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmpCode {
        
        /// <summary>
        /// The W1M1Ind attribute is written only when W1M1IndSpecified is true, and Value becomes
        /// the Code element's text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public P14PayAndTaxThisEmpCodeW1M1Ind W1M1Ind { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W1M1IndSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// WidOrph adds no members to IRnonNegativeMonetaryStructure.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14PayAndTaxThisEmpWidOrph : IRnonNegativeMonetaryStructure {
    }
}
