/*
 * Maps the amended P14 record, the P14Amended item of the envelope's return. It follows the same
 * layout as P14 but has fewer members: no OSPP or ASPP, no TaxCredit, and only four NIC earnings
 * bands. Its amounts derive from IRmonetaryStructure or IRwholeUnitsMonetaryStructure, where the
 * P14 counterparts mostly use the non-negative bases. Every amount type is a separate empty
 * subclass.
 */
namespace P35P14
{
    using System.Xml.Serialization;

    /// <summary>
    /// Its own XmlRoot lets a P14Amended be serialized alone as well as inside the return's Items.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("P14Amended", Namespace="P35P14", IsNullable=false)]
    public class P14Amended {
        
        public NameStructure Name { get; set; }
        
        public InternationalAddressStructure Address { get; set; }
        
        /// <summary>
        /// DOB is date-only and written only when DOBSpecified is true; reading the element sets
        /// the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DOB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOBSpecified { get; set; }
        
        /// <summary>
        /// Sex follows the same pattern through SexSpecified.
        /// </summary>
        public GenderType Sex { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexSpecified { get; set; }
        
        /// <summary>
        /// NINO and WkNo are strings, omitted when null.
        /// </summary>
        public string NINO { get; set; }
        
        public string WkNo { get; set; }
        
        /// <summary>
        /// Each entry becomes a repeated NICs element with no wrapper, and its Tab value is written
        /// as an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NICs")]
        public P14AmendedNICs[] NICs { get; set; }
        
        public P14AmendedSSP SSP { get; set; }
        
        public P14AmendedSMP SMP { get; set; }
        
        public P14AmendedSPP SPP { get; set; }
        
        public P14AmendedSAP SAP { get; set; }
        
        public P14AmendedPayAndTax PayAndTax { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICs {
        
        public P14AmendedNICsEarn Earn { get; set; }
        
        public P14AmendedNICsBoth Both { get; set; }
        
        public P14AmendedNICsEmp Emp { get; set; }
        
        public string SCON { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tab { get; set; }
    }
    
    /// <summary>
    /// Unlike P14, Earn has no LELtoPT, PTtoUAP or ETtoUEL band.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsEarn {
        
        public P14AmendedNICsEarnAtLEL AtLEL { get; set; }
        
        public P14AmendedNICsEarnLELtoET LELtoET { get; set; }
        
        public P14AmendedNICsEarnETtoUAP ETtoUAP { get; set; }
        
        public P14AmendedNICsEarnUAPtoUEL UAPtoUEL { get; set; }
    }
    
    /// <summary>
    /// These bands derive from IRwholeUnitsMonetaryStructure, where the P14 bands use
    /// IRnonNegativeWholeUnitsMonetaryStructure. Each adds no members.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsEarnAtLEL : IRwholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsEarnLELtoET : IRwholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsEarnETtoUAP : IRwholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsEarnUAPtoUEL : IRwholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsBoth : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Emp derives from IRmonetaryStructure here, where P14NICsEmp uses
    /// IRnonNegativeMonetaryStructure.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedNICsEmp : IRmonetaryStructure {
    }
    
    /// <summary>
    /// The statutory payment amounts also derive from IRmonetaryStructure. There is no OSPP or ASPP
    /// member reusing the SPP type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedSSP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedSMP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedSPP : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedSAP : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Both halves are left out of the XML when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTax {
        
        public P14AmendedPayAndTaxPrevEmp PrevEmp { get; set; }
        
        public P14AmendedPayAndTaxThisEmp ThisEmp { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxPrevEmp {
        
        public P14AmendedPayAndTaxPrevEmpTaxablePay TaxablePay { get; set; }
        
        public P14AmendedPayAndTaxPrevEmpTax Tax { get; set; }
    }
    
    /// <summary>
    /// PrevEmp's TaxablePay and Tax both derive from IRmonetaryStructure, where P14 uses the
    /// non-negative base for both.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxPrevEmpTaxablePay : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxPrevEmpTax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxThisEmp {
        
        public P14AmendedPayAndTaxThisEmpTaxablePay TaxablePay { get; set; }
        
        public P14AmendedPayAndTaxThisEmpTax Tax { get; set; }
        
        /// <summary>
        /// Start and EndDate are written as dates, each only when its Specified flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Start { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EndDate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified { get; set; }
        
        /// <summary>
        /// There is no TaxCredit member here, and StLoan uses the whole-units base.
        /// </summary>
        public P14AmendedPayAndTaxThisEmpStLoan StLoan { get; set; }
        
        public P14AmendedPayAndTaxThisEmpCode Code { get; set; }
        
        /// <summary>
        /// Written only when Week53IndicatorSpecified is true.
        /// </summary>
        public P14AmendedPayAndTaxThisEmpWeek53Indicator Week53Indicator { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Week53IndicatorSpecified { get; set; }
        
        public P14AmendedPayAndTaxThisEmpWidOrph WidOrph { get; set; }
    }
    
    /// <summary>
    /// Both TaxablePay and Tax use IRmonetaryStructure, unlike P14, where only Tax does.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxThisEmpTaxablePay : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxThisEmpTax : IRmonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxThisEmpStLoan : IRwholeUnitsMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxThisEmpCode {
        
        /// <summary>
        /// The W1M1Ind attribute is written only while W1M1IndSpecified is true, and Value is the
        /// text of the Code element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public P14AmendedPayAndTaxThisEmpCodeW1M1Ind W1M1Ind { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool W1M1IndSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// WidOrph derives from IRmonetaryStructure, where the P14 version uses the non-negative base.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P14AmendedPayAndTaxThisEmpWidOrph : IRmonetaryStructure {
    }
}
