/*
 * Mail item of category SL1 recording a loan start for one employee: the start date, an optional
 * plan type and the employee's identity fields. EffectiveDate aliases LoanStartDate, and CanAction
 * is fixed at true. PlanTypeString turns the stored int into a display name from
 * SL1.StudentLoanStartPlanType and prefers the member's XML name.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class SL1MailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployeeMailItem, IActionableMailItem {
        
        public const string CategoryName = "SL1";
        
        public SL1MailItem() : 
                base("SL1") {
            // -1 marks the plan type as unset, so PlanTypeString gives "n/a" on a fresh item
            // unless the enum declares -1.
            this.PlanType = -1;
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.SL1;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public System.DateTime LoanStartDate {
            get;
            set;
        }
        
        public bool PlanTypeSpecified {
            get;
            set;
        }
        
        public int PlanType {
            get;
            set;
        }
        
        public string PlanTypeString {
            get {
                // The IsDefined check comes first because GetXmlAttrNameFromEnumValue looks the
                // member up by name and needs a declared value. The XmlEnumAttribute name is used
                // when present, else the C# member name, and undeclared values give "n/a".
                if (System.Enum.IsDefined(typeof(SL1.StudentLoanStartPlanType), this.PlanType)) {
                    string retVal = GetXmlAttrNameFromEnumValue(((SL1.StudentLoanStartPlanType)(this.PlanType)));
                    if ((retVal == null)) {
                        retVal = ((SL1.StudentLoanStartPlanType)(this.PlanType)).ToString();
                    }
                    return retVal;
                }
                return "n/a";
            }
        }
        
        public string Title {
            get;
            set;
        }

        public string Surname {
            get;
            set;
        }
        
        public string Forename1 {
            get;
            set;
        }
        
        public string Forename2 {
            get;
            set;
        }
        
        public string NINumber {
            get;
            set;
        }
        
        public string WorksNumber {
            get;
            set;
        }
        
        public string PayrollID {
            get;
            set;
        }
        
        public string FullName {
            get {
                string name = this.Forename1;
                if ((string.IsNullOrEmpty(name) == false)) {
                    name = (name + " ");
                }
                name = (name + this.Surname);
                return name;
            }
        }
        
        public bool CanAction {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Shares its storage with LoanStartDate; a write through either name shows up in both.
        /// </summary>
        public System.DateTime EffectiveDate {
            get {
                return this.LoanStartDate;
            }
            set {
                this.LoanStartDate = value;
            }
        }
        
        /// <summary>
        /// Uses reflection to read the field for val's member name and returns the Name set in its
        /// XmlEnumAttribute; a null result makes PlanTypeString fall back to the plain member name.
        /// </summary>
        private static string GetXmlAttrNameFromEnumValue<T>(T val) {
            System.Xml.Serialization.XmlEnumAttribute attr = val.GetType().GetField(System.Enum.GetName(typeof(T), val)).GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), false)[0] as System.Xml.Serialization.XmlEnumAttribute;
            if ((attr != null)) {
                return attr.Name;
            }
            else {
                return null;
            }
        }
    }
}
