namespace VAT
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2", IsNullable = false)]
    public partial class VATDeclarationRequest
    {
        private decimal vATDueOnOutputsField;

        private decimal vATDueOnECAcquisitionsField;

        private decimal totalVATField;

        private decimal vATReclaimedOnInputsField;

        private decimal netVATField;

        private string netSalesAndOutputsField;

        private string netPurchasesAndInputsField;

        private string netECSuppliesField;

        private string netECAcquisitionsField;

        private decimal aASBalancingPaymentField;

        private bool aASBalancingPaymentFieldSpecified;

        private ExtensionPartType[] extensionPartField;

        private VATDeclarationRequestFinalReturn finalReturnField;

        private bool finalReturnFieldSpecified;

        public decimal VATDueOnOutputs
        {
            get
            {
                return this.vATDueOnOutputsField;
            }
            set
            {
                this.vATDueOnOutputsField = value;
            }
        }

        public decimal VATDueOnECAcquisitions
        {
            get
            {
                return this.vATDueOnECAcquisitionsField;
            }
            set
            {
                this.vATDueOnECAcquisitionsField = value;
            }
        }

        public decimal TotalVAT
        {
            get
            {
                return this.totalVATField;
            }
            set
            {
                this.totalVATField = value;
            }
        }

        public decimal VATReclaimedOnInputs
        {
            get
            {
                return this.vATReclaimedOnInputsField;
            }
            set
            {
                this.vATReclaimedOnInputsField = value;
            }
        }

        public decimal NetVAT
        {
            get
            {
                return this.netVATField;
            }
            set
            {
                this.netVATField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NetSalesAndOutputs
        {
            get
            {
                return this.netSalesAndOutputsField;
            }
            set
            {
                this.netSalesAndOutputsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NetPurchasesAndInputs
        {
            get
            {
                return this.netPurchasesAndInputsField;
            }
            set
            {
                this.netPurchasesAndInputsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NetECSupplies
        {
            get
            {
                return this.netECSuppliesField;
            }
            set
            {
                this.netECSuppliesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NetECAcquisitions
        {
            get
            {
                return this.netECAcquisitionsField;
            }
            set
            {
                this.netECAcquisitionsField = value;
            }
        }

        public decimal AASBalancingPayment
        {
            get
            {
                return this.aASBalancingPaymentField;
            }
            set
            {
                this.aASBalancingPaymentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AASBalancingPaymentSpecified
        {
            get
            {
                return this.aASBalancingPaymentFieldSpecified;
            }
            set
            {
                this.aASBalancingPaymentFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ExtensionPart")]
        public ExtensionPartType[] ExtensionPart
        {
            get
            {
                return this.extensionPartField;
            }
            set
            {
                this.extensionPartField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VATDeclarationRequestFinalReturn finalReturn
        {
            get
            {
                return this.finalReturnField;
            }
            set
            {
                this.finalReturnField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalReturnSpecified
        {
            get
            {
                return this.finalReturnFieldSpecified;
            }
            set
            {
                this.finalReturnFieldSpecified = value;
            }
        }
    }
}
