/*
 * Maps the P35 employer summary, the P35 item of the envelope's return. It carries an optional
 * cessation date, employer details, a checklist of YesNoType answers, declarations, and a summary
 * whose NIC block lists totals, funding and statutory payment amounts. The checklist stores its
 * answers in private backing fields behind plain properties, which serialize the same way as
 * auto-properties. Amount types are empty subclasses of shared monetary bases.
 */
namespace P35P14
{
    using System.Xml.Serialization;

    /// <summary>
    /// Its own XmlRoot lets P35 be serialized alone as well as inside the return.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    [System.Xml.Serialization.XmlRootAttribute("P35", Namespace="P35P14", IsNullable=false)]
    public class P35 {
        
        /// <summary>
        /// CessationDate is a date-only element written only when CessationDateSpecified is true;
        /// reading it sets the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CessationDate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CessationDateSpecified { get; set; }
        
        /// <summary>
        /// EmployerDetails, CheckList, Declarations and Summary are class-typed and are left out
        /// when null.
        /// </summary>
        public P35EmployerDetails EmployerDetails { get; set; }
        
        public P35CheckList CheckList { get; set; }
        
        public P35Declarations Declarations { get; set; }
        
        public P35Summary Summary { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35EmployerDetails {
        
        /// <summary>
        /// EmployerName and ECON are plain strings, left out of the XML when null.
        /// </summary>
        public string EmployerName { get; set; }
        
        public InternationalAddressStructure EmployerAddress { get; set; }
        
        public string ECON { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35CheckList {
        /// <summary>
        /// These fields are reached only through the matching properties below. The serializer
        /// reads and writes the properties, never the private fields.
        /// </summary>
        private YesNoType completedEndOfYearSummaryField;

        private YesNoType freeOfTaxPaymentsField;

        private YesNoType expensesOrBenefitsField;

        private P35CheckListEmployeesOutOfUK employeesOutOfUKField;

        private P35CheckListEmployeesPayToThirdParty employeesPayToThirdPartyField;

        private P35CheckListServicePayments servicePaymentsField;

        public YesNoType CompletedEndOfYearSummary
        {
            get
            {
                return this.completedEndOfYearSummaryField;
            }
            set
            {
                this.completedEndOfYearSummaryField = value;
            }
        }

        public YesNoType FreeOfTaxPayments
        {
            get
            {
                return this.freeOfTaxPaymentsField;
            }
            set
            {
                this.freeOfTaxPaymentsField = value;
            }
        }

        public YesNoType ExpensesOrBenefits
        {
            get
            {
                return this.expensesOrBenefitsField;
            }
            set
            {
                this.expensesOrBenefitsField = value;
            }
        }

        /// <summary>
        /// These three answers are class-typed, so each is left out when null.
        /// </summary>
        public P35CheckListEmployeesOutOfUK EmployeesOutOfUK
        {
            get
            {
                return this.employeesOutOfUKField;
            }
            set
            {
                this.employeesOutOfUKField = value;
            }
        }

        public P35CheckListEmployeesPayToThirdParty EmployeesPayToThirdParty
        {
            get
            {
                return this.employeesPayToThirdPartyField;
            }
            set
            {
                this.employeesPayToThirdPartyField = value;
            }
        }

        public P35CheckListServicePayments ServicePayments
        {
            get
            {
                return this.servicePaymentsField;
            }
            set
            {
                this.servicePaymentsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35CheckListEmployeesOutOfUK {
        
        /// <summary>
        /// IsIncluded is an attribute written only when IsIncludedSpecified is true, while Value is
        /// the element's text. One element therefore holds two YesNoType answers.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public YesNoType IsIncluded { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncludedSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public YesNoType Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35CheckListEmployeesPayToThirdParty {
        
        /// <summary>
        /// Uses the same attribute-plus-text layout as EmployeesOutOfUK.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public YesNoType IsIncluded { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncludedSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public YesNoType Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35CheckListServicePayments {
        
        /// <summary>
        /// Uses the same attribute-plus-text layout as EmployeesOutOfUK.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public YesNoType IsIncluded { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIncludedSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public YesNoType Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35Declarations {
        
        /// <summary>
        /// Each declaration is written as its own child element.
        /// </summary>
        public P35DeclarationsP14Declaration P14Declaration { get; set; }
        
        public P35DeclarationsP38Adeclaration P38Adeclaration { get; set; }
        
        public P35DeclarationsP11Ddeclaration P11Ddeclaration { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35Summary {
        
        public P35SummaryNIC NIC { get; set; }
        
        public P35SummaryPAYE PAYE { get; set; }
        
        public P35SummaryCombinedAmounts CombinedAmounts { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNIC {
        
        public P35SummaryNICTotalNIC TotalNIC { get; set; }
        
        /// <summary>
        /// SSPSMPSPPandSAPfunding and SSPSMPOSPPASPPandSAPfunding share one type. Only the element
        /// name differs, taken from each property.
        /// </summary>
        public P35SummaryNICSSPSMPSPPandSAPfunding SSPSMPSPPandSAPfunding { get; set; }
        
        public P35SummaryNICSSPSMPSPPandSAPfunding SSPSMPOSPPASPPandSAPfunding { get; set; }
        
        /// <summary>
        /// SSP, SMP and SMPcompensation are separate empty subclasses of
        /// IRnonNegativeMonetaryStructure.
        /// </summary>
        public P35SummaryNICSSP SSP { get; set; }
        
        public P35SummaryNICSMP SMP { get; set; }
        
        public P35SummaryNICSMPcompensation SMPcompensation { get; set; }
        
        public P35SummaryNICSPP SPP { get; set; }
        
        public P35SummaryNICSPPcompensation SPPcompensation { get; set; }
        
        public P35SummaryNICOSPP OSPP { get; set; }
        
        public P35SummaryNICOSPPcompensation OSPPcompensation { get; set; }
        
        public P35SummaryNICASPP ASPP { get; set; }
        
        public P35SummaryNICASPPcompensation ASPPcompensation { get; set; }
        
        public P35SummaryNICSAP SAP { get; set; }
        
        public P35SummaryNICSAPcompensation SAPcompensation { get; set; }
        
        /// <summary>
        /// The NICholiday element name comes from the property, which differs in case from the
        /// P35SummaryNICHoliday type name.
        /// </summary>
        public P35SummaryNICHoliday NICholiday { get; set; }
    }
    
    /// <summary>
    /// TotalNIC derives from IRmonetaryStructure, while the funding and statutory amounts below
    /// derive from IRnonNegativeMonetaryStructure.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICTotalNIC : IRmonetaryStructure {
    }
    
    /// <summary>
    /// Adds no members, so it writes exactly what its base writes, under both funding element
    /// names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSSPSMPSPPandSAPfunding : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSSP : IRnonNegativeMonetaryStructure {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSMP : IRnonNegativeMonetaryStructure {
    }
    
    /// <summary>
    /// SMPcompensation adds no members to its non-negative base.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="P35P14")]
    public class P35SummaryNICSMPcompensation : IRnonNegativeMonetaryStructure {
    }
}
